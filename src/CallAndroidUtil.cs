using UnityEngine;

/// <summary>
/// Calls the named method on the Android activity that hosts the game, through Unity's Java bridge.
/// </summary>
public class CallAndroidUtil
{
    public static CallAndroidUtil GetInstance { get; } = new CallAndroidUtil();
    public void CallAndroid(string name)
    {
        new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").Call(name);
    }
}
