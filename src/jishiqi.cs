/*
 * Tracks play time accumulated per calendar day and applies daily limits. Awake restores the saved
 * counter "times", then zeroes it when the saved date is not today. Update adds each frame's delta
 * and writes the counter and the current date and time to PlayerPrefs every frame. weichengnianren
 * applies a 3-hour limit on five fixed dates and a 90-minute limit otherwise, and youketiyan
 * applies a 1-hour limit. When a limit is reached, the time is saved under "SetTime" and a command
 * string is passed to CallAndroidUtil. GetDateTime compares "SetTime" with the current time for a
 * 15-day check.
 */
using System;
using ICSharpCode.SharpZipLib.BZip2;
using UnityEngine;
using UnityEngine.UI;

public class jishiqi : MonoBehaviour
{
    public Text tishi;
    public GameObject tishiKuang;
    public Text tishiText;
    /// <summary>
    /// Selects the notice in TiShiKuang: 1 for 30 minutes, 2 for 60 and 3 for 90, with 0 meaning
    /// none. TiShiJiShiQi only sets 1 or 2.
    /// </summary>
    public int tishiNum;
    public bool tishiBool;
    /// <summary>
    /// Seconds the current notice has been shown; it is reset to 0 once it reaches 60.
    /// </summary>
    public float tishiTime;
    /// <summary>
    /// Seconds of play counted today, saved every frame under "times".
    /// </summary>
    public float floatTime1;
    /// <summary>
    /// Update overwrites year through second from the clock each frame; weichengnianren reads month
    /// and day.
    /// </summary>
    int year;
    int month;
    int day;
    int hour;
    int minute;
    int second;
    /// <summary>
    /// Weekday name in Chinese, filled in by Week.
    /// </summary>
    public string xingqiji;
    void Awake()
    {
        Debug.Log(year);
        Debug.Log(month);
        Debug.Log(day);
        Debug.Log(hour);
        Debug.Log(minute);
        Debug.Log(second);
        Debug.Log(floatTime1);
        // The object survives scene loads, so the counter keeps running instead of restarting with
        // each scene.
        DontDestroyOnLoad(this.transform.gameObject);
        tishi.gameObject.SetActive(false);
        tishiKuang.gameObject.SetActive(false);
        // Sets xingqiji before weichengnianren can read it.
        Week();
        // GetFloat returns 0 for a missing key. A stored total of 0 also skips this restore, which
        // leaves the field's inspector value.
        if (PlayerPrefs.GetFloat("times") != 0)
        {
            floatTime1 = PlayerPrefs.GetFloat("times", floatTime1);
            Debug.Log(year);
            Debug.Log(month);
            Debug.Log(day);
            Debug.Log(hour);
            Debug.Log(minute);
            Debug.Log(second);
            Debug.Log(floatTime1);
        }
        // Any nonzero saved component shows that Update has written the clock keys in an earlier
        // session, so they are copied back into the fields.
        if (PlayerPrefs.GetInt("year") != 0 || PlayerPrefs.GetInt("month") != 0 || PlayerPrefs.GetInt("day") != 0 || PlayerPrefs.GetInt("hour") != 0 || PlayerPrefs.GetInt("minute") != 0 || PlayerPrefs.GetInt("second") != 0)
        {
            cunchushijian();
            Debug.Log(year);
            Debug.Log(month);
            Debug.Log(day);
            Debug.Log(hour);
            Debug.Log(minute);
            Debug.Log(second);
            Debug.Log(floatTime1);
        }
        // This runs after the restore so that a new day overrides the restored total. For example,
        // saved day 31 against today's 1 zeroes the counter, and on a fresh install the saved
        // zeros differ from today and also zero it.
        if (PlayerPrefs.GetInt("year") != System.DateTime.Now.Year || PlayerPrefs.GetInt("month") != System.DateTime.Now.Month || PlayerPrefs.GetInt("day") != System.DateTime.Now.Day)
        {
            shijianqingling();
            Debug.Log(year);
            Debug.Log(month);
            Debug.Log(day);
            Debug.Log(hour);
            Debug.Log(minute);
            Debug.Log(second);
            Debug.Log(floatTime1);
        }
    }
    void Start()
    {

    }
    void Update()
    {
        year = System.DateTime.Now.Year;
        month = System.DateTime.Now.Month;
        day = System.DateTime.Now.Day;
        hour = System.DateTime.Now.Hour;
        minute = System.DateTime.Now.Minute;
        second = System.DateTime.Now.Second;
        // Time.deltaTime is scaled by Time.timeScale, so a timeScale of 0 stops the count.
        floatTime1 = floatTime1 + Time.deltaTime;
        // Writing every frame keeps the total even after an abrupt exit, and the date keys let
        // Awake detect a new day.
        PlayerPrefs.SetFloat("times", floatTime1);
        PlayerPrefs.SetInt("year", year);
        PlayerPrefs.SetInt("month", month);
        PlayerPrefs.SetInt("day", day);
        PlayerPrefs.SetInt("hour", hour);
        PlayerPrefs.SetInt("minute", minute);
        PlayerPrefs.SetInt("second", second);

        // Passes "xuanze" to CallAndroidUtil on every frame.
        CallAndroidUtil.GetInstance.CallAndroid("xuanze");
    }
    public void weichengnianren()
    {
        // && binds tighter than ||, so each month/day pair is tested as a unit. Only these five
        // dates take the 3-hour path.
        if (month == 5 && day == 1 || (month == 6 && day == 25) || (month == 10 && day == 1) || (month == 10 && day == 2) || (month == 10 && day == 3))
        {
            tishi3();
            shuangxiuri();
        }
        else
        {
            // The weekday and weekend branches take the same steps; a value that is neither skips
            // both.
            if (xingqiji == "星期一" || xingqiji == "星期二" || xingqiji == "星期三" || xingqiji == "星期四" || xingqiji == "星期五")
            {
                tishi2();
                gongzuori();
            }
            if (xingqiji == "星期六" || xingqiji == "星期日")
            {
                tishi2();
                gongzuori();
            }
            // The 30- and 60-minute notices are checked only on the non-holiday path.
            TiShiJiShiQi();
        }
    }
    public void TiShiJiShiQi()
    {
        // Each window is 0.1 seconds wide, so a frame's total must land inside it. For example,
        // 1800.04 sets tishiNum to 1, while a step from 1799.95 to 1800.12 passes the window
        // without triggering.
        if (floatTime1 > 1800 && floatTime1 < 1800.1f)
        {
            tishiNum = 1;
            tishiBool = true;
        }
        else if (floatTime1 > 3600 && floatTime1 < 3600.1f)
        {
            tishiNum = 2;
            tishiBool = true;
        }
        else if (floatTime1 > 5400 && floatTime1 < 5400.1f)
        {
            // Stores the quit date and time; GetDateTime parses it back later.
            PlayerPrefs.SetString("SetTime", System.DateTime.Now.ToString());
            Debug.Log(System.DateTime.Now.ToShortTimeString());
            CallAndroidUtil.GetInstance.CallAndroid("quitGame1");
        }
        // Once set, tishiBool keeps TiShiKuang running on each call until it is cleared.
        if (tishiBool)
        {
            TiShiKuang();
        }
    }
    public void TiShiKuang()
    {
        switch (tishiNum)
        {
            case 1:
                tishiKuang.gameObject.SetActive(true);
                tishiText.text = "您累计在线时间已满30分钟";
                // tishiTime only advances when TiShiKuang is called, by that frame's delta.
                tishiTime += Time.deltaTime;
                break;
            case 2:
                tishiKuang.gameObject.SetActive(true);
                tishiText.text = "您累计在线时间已满60分钟";
                tishiTime += Time.deltaTime;
                break;
            case 3:
                tishiKuang.gameObject.SetActive(true);
                tishiText.text = "您累计在线时间已满90分钟";
                tishiTime += Time.deltaTime;
                break;
        }
        // After 60 accumulated seconds the notice closes and all notice state resets, exactly as
        // TiShiBtn does.
        if (tishiTime >= 60)
        {
            tishiBool = false;
            tishiKuang.gameObject.SetActive(false);
            tishiTime = 0;
            tishiNum = 0;
        }
    }
    /// <summary>
    /// Dismisses the notice manually and clears the same fields as the 60-second timeout.
    /// </summary>
    public void TiShiBtn()
    {
        tishiBool = false;
        tishiKuang.gameObject.SetActive(false);
        tishiTime = 0;
        tishiNum = 0;
    }
    public void wanshangbunnengwanyouxi()
    {
        // Covers hours 22 to 23 and 0 to 7.
        if (System.DateTime.Now.Hour >= 22 || System.DateTime.Now.Hour < 8)
        {
            // Disables the Text component itself; the object stays active.
            this.tishi.gameObject.GetComponent<Text>().enabled = false;
            CallAndroidUtil.GetInstance.CallAndroid("quitGame5");
        }
    }
    public void youketiyan()
    {
        tishi1();
        // 3600 seconds is the 1-hour limit described in the tishi1 notice.
        if (floatTime1 >= 3600)
        {
            Debug.Log("退出游戏");
            // The saved time is what GetDateTime later measures against.
            PlayerPrefs.SetString("SetTime", System.DateTime.Now.ToString());
            Debug.Log(System.DateTime.Now.ToShortTimeString());
            CallAndroidUtil.GetInstance.CallAndroid("quitGame4");
        }
        // Compares the current day with the last saved day key.
        if (System.DateTime.Now.Day != PlayerPrefs.GetInt("day"))
        {
            GetDateTime();
        }
    }
    public void gongzuori()
    {
        // 5400 seconds is 90 minutes, the limit stated by tishi2.
        if (floatTime1 >= 5400)
        {
            Debug.Log("退出游戏");
            PlayerPrefs.SetString("SetTime", System.DateTime.Now.ToString());
            Debug.Log(System.DateTime.Now.ToShortTimeString());
            CallAndroidUtil.GetInstance.CallAndroid("quitGame1");
        }
    }
    public void shuangxiuri()
    {
        // 10800 seconds is 3 hours, the limit stated by tishi3.
        if (floatTime1 >= 10800)
        {
            Debug.Log("退出游戏");
            PlayerPrefs.SetString("SetTime", System.DateTime.Now.ToString());
            Debug.Log(System.DateTime.Now.ToShortTimeString());
            CallAndroidUtil.GetInstance.CallAndroid("quitGame2");
        }
    }
    public void shijianqingling()
    {
        // Hour, Minute and Second are never negative, so every call zeroes floatTime1.
        if (System.DateTime.Now.Hour >= 0)
        {
            if (System.DateTime.Now.Minute >= 0)
            {
                if (System.DateTime.Now.Second >= 0)
                {
                    floatTime1 = 0;

                    Debug.Log(year);
                    Debug.Log(month);
                    Debug.Log(day);
                    Debug.Log(hour);
                    Debug.Log(minute);
                    Debug.Log(second);
                    Debug.Log(floatTime1);
                }
            }
        }
    }
    /// <summary>
    /// Copies the saved clock keys into the fields; the next Update replaces them with the current
    /// time.
    /// </summary>
    public void cunchushijian()
    {
        year = PlayerPrefs.GetInt("year");
        month = PlayerPrefs.GetInt("month");
        day = PlayerPrefs.GetInt("day");
        hour = PlayerPrefs.GetInt("hour");
        minute = PlayerPrefs.GetInt("minute");
        second = PlayerPrefs.GetInt("second");
        Debug.Log("11" + year);
        Debug.Log(month);
        Debug.Log(day);
        Debug.Log(hour);
        Debug.Log(minute);
        Debug.Log(second);
    }
    public void GetDateTime()
    {
        DateTime nowtime = System.DateTime.Now;
        // With no quit time stored there is no quit to wait out.
        DateTime settime;
        // ToString and TryParse both use the current culture, so text saved under one culture may
        // fail to parse under another, and then nothing happens.
        if (!DateTime.TryParse(PlayerPrefs.GetString("SetTime"), out settime))
        {
            return;
        }
        // Days counts whole days only. For example, 10 days 23 hours gives 10, which is under 15
        // and passes "quitGame3"; 15 or more passes nothing.
        TimeSpan ts1 = nowtime - settime;
        if (ts1.Days < 15)
        {
            this.tishi.gameObject.GetComponent<Text>().enabled = false;
            Debug.Log("Days: " + ts1.Days);
            CallAndroidUtil.GetInstance.CallAndroid("quitGame3");
        }
    }
    public string Week()
    {
        // The order matches DayOfWeek, where Sunday is 0 and Saturday is 6.
        string[] str1 = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
        // For example, Wednesday converts to 3 and selects "星期三".
        string fff = str1[Convert.ToInt32(System.DateTime.Now.DayOfWeek)].ToString();
        xingqiji = fff;
        return fff;
    }
    /// <summary>
    /// States that the user has not completed real-name verification and gets 1 hour of play.
    /// </summary>
    public void tishi1()
    {
        tishi.gameObject.SetActive(true);
        tishi.text = "您未进行实名认证，我们将只能为您提供1小时的游戏时间";
    }
    /// <summary>
    /// States the 90-minute daily limit used by gongzuori.
    /// </summary>
    public void tishi2()
    {
        tishi.gameObject.SetActive(true);
        tishi.text = "根据国家有关规定，您今日游戏体验时长累计不能超过90分钟";
    }
    /// <summary>
    /// States the 3-hour daily limit used by shuangxiuri.
    /// </summary>
    public void tishi3()
    {
        tishi.gameObject.SetActive(true);
        tishi.text = "根据国家有关规定，您今日游戏体验时长累计不能超过3小时";
    }
}
