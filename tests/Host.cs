using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace com.unity3d.player
{
    // The Android side, as the game reaches it: the activity records the calls it gets.
    public static class UnityPlayer
    {
        public static Activity currentActivity;
    }
    public class Activity
    {
        public readonly List<string> Calls = new List<string>();
        void xuanze() => Calls.Add("xuanze");
        void quitGame1() => Calls.Add("quitGame1");
        void quitGame2() => Calls.Add("quitGame2");
        void quitGame3() => Calls.Add("quitGame3");
        void quitGame4() => Calls.Add("quitGame4");
        void quitGame5() => Calls.Add("quitGame5");
    }
}

// Plays the host: builds the objects a scene would give the scripts, from clean engine state.
public class Host : System.IDisposable
{
    readonly List<GameObject> made = new List<GameObject>();
    protected readonly com.unity3d.player.Activity activity = new com.unity3d.player.Activity();
    public Host()
    {
        PlayerPrefs.DeleteAll();
        com.unity3d.player.UnityPlayer.currentActivity = activity;
    }
    protected GameObject Make(string name, GameObject parent = null)
    {
        var o = new GameObject(name);
        o.transform.parent = parent?.transform;
        made.Add(o);
        return o;
    }
    protected T Add<T>(string name, GameObject parent = null) where T : Component, new() => Make(name, parent).AddComponent<T>();
    public void Dispose()
    {
        made.ForEach(Object.Destroy);
    }
}
