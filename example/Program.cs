// Plays the host's part, which Unity and the Android app play on a phone: builds the scene, calls
// Awake, Start and Update at 50 frames a second, and answers the game's calls to the Android activity.
// Usage: dotnet run --project example -- WORD...  (minor; a number of seconds to play; a button's name)
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace com.unity3d.player
{
    /// <summary>
    /// Takes the place of the Java class that the game reaches through AndroidJavaClass. The bridge
    /// in the engine library finds this class by its full name, com.unity3d.player.UnityPlayer,
    /// among the loaded assemblies and reads currentActivity by reflection.
    /// </summary>
    public static class UnityPlayer
    {
        public static Activity currentActivity = new Activity();
        /// <summary>
        /// The queue keeps first-in, first-out order, so a minor's two answers reach jishiqi in the
        /// order xuanze sends them. Frame drains it before each Update.
        /// </summary>
        internal static readonly Queue<string> messages = new Queue<string>();
        /// <summary>
        /// minor is set by the word "minor". quit is set by any quitGame call, and once set it
        /// stops both the word loop and the frame loop in Main.
        /// </summary>
        public static bool minor, quit;
        // Like Unity's UnitySendMessage, delivered to the jishiqi object at the start of the next frame.
        public static void UnitySendMessage(string methodName) => messages.Enqueue(methodName);
    }

    // The real-name check can't be had here: the player is a guest unless the word "minor" is given.
    public class Activity
    {
        /// <summary>
        /// This method is private, yet it can still be reached: AndroidJavaObject.Call looks up
        /// non-public methods too. Both answers are queued now but only delivered at the start of
        /// the next Frame.
        /// </summary>
        void xuanze()
        {
            if (UnityPlayer.minor)
            {
                UnityPlayer.UnitySendMessage("weichengnianren");
                UnityPlayer.UnitySendMessage("wanshangbunnengwanyouxi");
            }
            else
            {
                UnityPlayer.UnitySendMessage("youketiyan");
            }
        }
        void quitGame1() => Quit("quitGame1");
        void quitGame2() => Quit("quitGame2");
        void quitGame3() => Quit("quitGame3");
        void quitGame4() => Quit("quitGame4");
        void quitGame5() => Quit("quitGame5");
        /// <summary>
        /// The process is not ended here. Main stops reading words and running frames, then still
        /// saves PlayerPrefs on its way out.
        /// </summary>
        void Quit(string name)
        {
            Console.WriteLine("Android: " + name);
            UnityPlayer.quit = true;
        }
    }
}

static class Program
{
    /// <summary>
    /// Holds every object made here, in creation order; Shown, Send and the button lookup all
    /// search it. Destroyed objects stay in the list but compare equal to null, which is why each
    /// filter tests o != null.
    /// </summary>
    static readonly List<GameObject> scene = new List<GameObject>();

    static GameObject Make(string name, GameObject parent = null)
    {
        var o = new GameObject(name);
        o.transform.parent = parent?.transform;
        scene.Add(o);
        return o;
    }

    /// <summary>
    /// Each component gets its own new object under the given name, so one object carries one
    /// component besides its Transform.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Make(name, parent).AddComponent<T>();

    static GameObject Button(string name, Action handler, GameObject parent = null)
    {
        var button = Add<Button>(name, parent);
        button.onClick.AddListener(handler);
        return button.gameObject;
    }

    // Shown means active with all its parents, and not destroyed.
    static List<GameObject> Shown() => scene.Where(o => o != null && o.activeInHierarchy).ToList();

    /// <summary>
    /// The shown objects are taken once, before any call. An object switched on during this pass
    /// gets the method only on the next Send. Objects under a hidden panel get no Awake, Start or
    /// Update until it is opened.
    /// </summary>
    static void Send(string methodName)
    {
        foreach (var o in Shown())
        {
            o.SendMessage(methodName);
        }
    }

    /// <summary>
    /// Queued answers are delivered before Update, so jishiqi acts on the activity's replies from
    /// the previous frame's xuanze before it counts time again.
    /// </summary>
    static void Frame()
    {
        while (com.unity3d.player.UnityPlayer.messages.Count > 0)
        {
            GameObject.Find("jishiqi").SendMessage(com.unity3d.player.UnityPlayer.messages.Dequeue());
        }
        Send("Update");
    }

    static void Main(string[] words)
    {
        var head = Add<SpriteRenderer>("player_head");
        var shop = Add<SkipGuanLi>("SkipGuanLi");
        shop.SkipPanel = Make("SkipPanel");
        shop.CoinText = Add<Text>("CoinText", shop.SkipPanel);
        shop.BuyText = Add<Text>("BuyText", shop.SkipPanel);
        // Skin n is SkipImage[n - 1]; for example, "Skip3" is at index 2.
        shop.SkipImage = Enumerable.Range(1, 6).Select(n => new Sprite { name = "Skip" + n }).ToArray();
        Action[] skins = { shop.ShowSkip1, shop.ShowSkip2, shop.ShowSkip3, shop.ShowSkip4, shop.ShowSkip5, shop.ShowSkip6 };
        var skinButtons = Enumerable.Range(1, 6).Select(n => Button("ShowSkip" + n, skins[n - 1], shop.SkipPanel)).ToArray();
        // Only skins 2 to 6 get a badge, each a child of its own skin button, so BuyImage[k] sits
        // on skinButtons[k + 1]. For example, n = 2 puts Badge2 at BuyImage[0], under ShowSkip2.
        shop.BuyImage = Enumerable.Range(2, 5).Select(n => Add<Image>("Badge" + n, skinButtons[n - 1])).ToArray();
        Button("ShowSkipPanel", shop.ShowSkipPanel);
        Button("CloseSkipPanel", shop.CloseSkipPanel, shop.SkipPanel);
        Button("moreGame", shop.moreGame);
        Button("yinsi", shop.yinsi);

        var notice = Add<ShiLingTiShi>("ShiLingTiShi");
        notice.ShiLingTiShiPlane = Make("ShiLingTiShiPlane");
        Button("ShowSLTS", notice.ShowSLTS);
        Button("CloseSLTS", notice.CloseSLTS, notice.ShiLingTiShiPlane);

        var timer = Add<jishiqi>("jishiqi");
        timer.tishi = Add<Text>("tishi");
        timer.tishiKuang = Make("tishiKuang");
        timer.tishiText = Add<Text>("tishiText", timer.tishiKuang);
        Button("TiShiBtn", timer.TiShiBtn, timer.tishiKuang);

        var panel = Make("Panel");
        // With isbool set, a click on this button closes its parent, Panel.
        Add<Button>("saidaojili", panel).gameObject.AddComponent<saidaojili>().isbool = true;
        Add<Button>("jianting").gameObject.AddComponent<jianting>();
        Add<Button>("tiaoguan").gameObject.AddComponent<tiaoguan>();

        // These are named in the "open" line even though they carry no Image.
        var panels = new[] { shop.SkipPanel, notice.ShiLingTiShiPlane, timer.tishiKuang, panel };
        shop.SkipPanel.SetActive(false);
        notice.ShiLingTiShiPlane.SetActive(false);

        // At 0.02 s a frame, 50 frames make one second of play time, which matches the count in
        // the loop below.
        Time.deltaTime = 0.02f;
        Send("Awake");
        Send("Start");
        // One frame runs before any word is read. Answers that this frame's Update causes wait for
        // the next Frame.
        Frame();
        foreach (var word in words.TakeWhile(w => !com.unity3d.player.UnityPlayer.quit))
        {
            Console.WriteLine("> " + word);
            if (word == "minor")
            {
                com.unity3d.player.UnityPlayer.minor = true;
            }
            else if (int.TryParse(word, out var seconds))
            {
                // The number of frames is seconds × 50; for example, "3" runs 150 frames, or 3.0 s
                // of deltaTime. Zero or a negative number runs no frame but still prints the
                // state.
                for (int i = 0; i < seconds * 50 && !com.unity3d.player.UnityPlayer.quit; i++)
                {
                    Frame();
                }
            }
            else
            {
                // The search covers every object made, hidden or not, so a button on a closed
                // panel can still be pressed. The first match in creation order wins.
                var button = scene.FirstOrDefault(o => o != null && o.name == word)?.GetComponent<Button>();
                if (button == null)
                {
                    Console.WriteLine("  no button named " + word);
                    continue;
                }
                button.onClick.Invoke();
            }
            // After each word this prints every enabled Text on a shown object, the head's sprite,
            // and the shown panels and badges.
            var shown = Shown();
            foreach (var text in shown.Select(o => o.GetComponent<Text>()).Where(t => t != null && t.enabled))
            {
                Console.WriteLine("  " + text.gameObject.name + ": " + text.text);
            }
            Console.WriteLine("  player_head: " + head.sprite?.name);
            Console.WriteLine("  open: " + string.Join(", ", shown.Where(o => panels.Contains(o) || o.GetComponent<Image>() != null).Select(o => o.name)));
        }
        // Coins, owned skins and play time are written to the file here, so they carry over to the
        // next run.
        PlayerPrefs.Save();
    }
}
