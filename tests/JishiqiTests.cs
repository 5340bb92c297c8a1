/*
 * Tests jishiqi on the objects a scene would give it: tishi, the tishiKuang box and its child
 * tishiText. Each test calls the timer's methods directly or through SendMessage, then checks the
 * activity's recorded calls, the Text and box states, and PlayerPrefs. The Host constructor clears
 * PlayerPrefs first, so nothing carries over between tests.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JishiqiTests : Host
{
    readonly jishiqi timer;

    public JishiqiTests()
    {
        timer = Add<jishiqi>("jishiqi");
        timer.tishi = Add<Text>("tishi");
        timer.tishiKuang = Make("tishiKuang");
        timer.tishiText = Add<Text>("tishiText", timer.tishiKuang);
    }

    /// <summary>
    /// Writes the year, month and day keys that Awake compares with today's date.
    /// </summary>
    void StoreDate(DateTime date)
    {
        PlayerPrefs.SetInt("year", date.Year);
        PlayerPrefs.SetInt("month", date.Month);
        PlayerPrefs.SetInt("day", date.Day);
    }

    [Fact]
    public void AwakeRestoresTodaysPlaytimeAndZeroesAnotherDays()
    {
        PlayerPrefs.SetFloat("times", 100);
        StoreDate(DateTime.Now);
        timer.gameObject.SendMessage("Awake");
        Assert.Equal(100, timer.floatTime1);
        Assert.False(timer.tishi.gameObject.activeSelf);
        Assert.False(timer.tishiKuang.activeSelf);

        // The same playtime under yesterday's date is zeroed.
        StoreDate(DateTime.Now.AddDays(-1));
        timer.gameObject.SendMessage("Awake");
        Assert.Equal(0, timer.floatTime1);
    }

    [Fact]
    public void UpdateCountsSavesAndCallsXuanze()
    {
        timer.floatTime1 = 10;
        // One Update with deltaTime 0.5 takes 10 to 10.5, saves it under "times", records today's
        // day and calls xuanze exactly once.
        Time.deltaTime = 0.5f;
        timer.gameObject.SendMessage("Update");
        Assert.Equal(10.5f, timer.floatTime1);
        Assert.Equal(10.5f, PlayerPrefs.GetFloat("times"));
        Assert.Equal(DateTime.Now.Day, PlayerPrefs.GetInt("day"));
        Assert.Equal(new[] { "xuanze" }, activity.Calls);
    }

    [Theory]
    [InlineData(1800.05f, "您累计在线时间已满30分钟")]
    [InlineData(3600.05f, "您累计在线时间已满60分钟")]
    public void TiShiJiShiQiShowsTheReminder(float time, string text)
    {
        // Each theory case sits just past the 30- or 60-minute mark (1800 s or 3600 s). Showing
        // the reminder must make no Android call.
        timer.floatTime1 = time;
        timer.TiShiJiShiQi();
        Assert.True(timer.tishiKuang.activeSelf);
        Assert.Equal(text, timer.tishiText.text);
        Assert.Empty(activity.Calls);
    }

    [Fact]
    public void ReminderHidesAfter60SecondsOrOnTheButton()
    {
        timer.floatTime1 = 1800.05f;
        // With deltaTime 30, the second call hides the box and resets tishiNum. The second half
        // closes the 60-minute reminder with TiShiBtn, which clears tishiBool and tishiTime.
        Time.deltaTime = 30;
        timer.TiShiJiShiQi();
        Assert.True(timer.tishiKuang.activeSelf);
        timer.floatTime1 = 1830;
        timer.TiShiJiShiQi();
        Assert.False(timer.tishiKuang.activeSelf);
        Assert.Equal(0, timer.tishiNum);

        timer.floatTime1 = 3600.05f;
        timer.TiShiJiShiQi();
        timer.TiShiBtn();
        Assert.False(timer.tishiKuang.activeSelf);
        Assert.False(timer.tishiBool);
        Assert.Equal(0, timer.tishiTime);
    }

    [Fact]
    public void MinorsQuitAt90MinutesOr3HoursOnHolidays()
    {
        // Each limit is tried on both sides. 5399 s passes and 5400 s (90 min) quits through
        // gongzuori with quitGame1; 10799 s passes and 10800 s (3 h) quits through shuangxiuri
        // with quitGame2.
        timer.floatTime1 = 5399;
        timer.gongzuori();
        timer.floatTime1 = 5400;
        timer.gongzuori();
        timer.floatTime1 = 10799;
        timer.shuangxiuri();
        timer.floatTime1 = 10800;
        timer.shuangxiuri();
        Assert.Equal(new[] { "quitGame1", "quitGame2" }, activity.Calls);
    }

    [Fact]
    public void WeichengnianrenShowsTheNoticeForToday()
    {
        timer.gameObject.SendMessage("Awake");
        timer.gameObject.SendMessage("Update");
        // Awake and Update already record xuanze, so the list is cleared to check that
        // weichengnianren itself makes no call.
        activity.Calls.Clear();
        timer.weichengnianren();
        var now = DateTime.Now;
        // These five dates get the 3-hour notice; every other day gets the 90-minute one.
        bool holiday = (now.Month, now.Day) is (5, 1) or (6, 25) or (10, 1) or (10, 2) or (10, 3);
        Assert.True(timer.tishi.gameObject.activeSelf);
        Assert.Equal(holiday ? "根据国家有关规定，您今日游戏体验时长累计不能超过3小时" : "根据国家有关规定，您今日游戏体验时长累计不能超过90分钟", timer.tishi.text);
        Assert.Empty(activity.Calls);
    }

    [Fact]
    public void GuestsGetTheNoticeAndQuitAtOneHour()
    {
        StoreDate(DateTime.Now);
        timer.floatTime1 = 3599;
        timer.youketiyan();
        Assert.Equal("您未进行实名认证，我们将只能为您提供1小时的游戏时间", timer.tishi.text);
        Assert.Empty(activity.Calls);
        timer.floatTime1 = 3600;
        timer.youketiyan();
        Assert.Equal(new[] { "quitGame4" }, activity.Calls);
        // Quitting also stores a SetTime that contains today's short date.
        Assert.Contains(DateTime.Now.ToShortDateString(), PlayerPrefs.GetString("SetTime"));
    }

    [Theory]
    [InlineData(3, true)]
    [InlineData(20, false)]
    [InlineData(null, false)]
    public void GetDateTimeQuitsWithin15DaysOfTheLastQuit(int? daysAgo, bool quits)
    {
        // SetTime 3 days ago must quit with quitGame3, and tishi then ends up disabled. SetTime 20
        // days ago, or no SetTime at all, must do neither.
        if (daysAgo != null)
        {
            PlayerPrefs.SetString("SetTime", DateTime.Now.AddDays(-daysAgo.Value).ToString());
        }
        timer.GetDateTime();
        Assert.Equal(quits, activity.Calls.Contains("quitGame3"));
        Assert.Equal(!quits, timer.tishi.enabled);
    }

    [Fact]
    public void NightHoursQuit()
    {
        // Night runs from 22:00 up to 8:00.
        bool night = DateTime.Now.Hour >= 22 || DateTime.Now.Hour < 8;
        timer.wanshangbunnengwanyouxi();
        Assert.Equal(night, activity.Calls.Contains("quitGame5"));
        Assert.Equal(!night, timer.tishi.enabled);
    }

    [Fact]
    public void WeekNamesToday()
    {
        string[] names = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
        // Names are indexed by DayOfWeek, with Sunday as 0, and Week also leaves its result in
        // xingqiji.
        Assert.Equal(names[(int)DateTime.Now.DayOfWeek], timer.Week());
        Assert.Equal(timer.xingqiji, timer.Week());
    }
}
