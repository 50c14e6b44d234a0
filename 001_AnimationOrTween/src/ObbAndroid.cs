/*
 * Calls Java methods on Unity's current Android activity: RequestAuthority starts the request and
 * IsAuthorityRequested reports its state. The activity must define both methods, and the calls
 * work only on Android.
 */
using UnityEngine;

public class ObbAndroid : MonoBehaviour
{
	public static void RequestAuthority () {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("RequestAuthority");
        }
	}

    public static bool IsAuthorityRequested()
    {
        bool result = false;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            result = jo.Call<bool>("IsAuthorityRequested");
        }

        return result;
    }

}
