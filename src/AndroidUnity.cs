/*
 * Connects Unity to the Android activity for ad calls. One instance survives scene loads and
 * caches the current activity once in a static handle. Each Show, Hide and ClearAD method then
 * calls a Java method by name on that activity. ShowVideoAd stores a callback that VideoCallback
 * later invokes. Level scripts reach the object through Instance, so it must have woken before
 * they call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AndroidUnity : MonoBehaviour
{
    public static AndroidUnity Instance = null;
    public static AndroidJavaObject s_jo;

    public delegate void VideoCallBacks();
    public VideoCallBacks VideoCall;
    public GameObject AD;
    private void Awake()
    {

        // A second copy arriving with a later scene destroys itself, so Instance keeps the first
        // object along with its stored callback.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
            AndroidSingle();
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
    public void AndroidSingle()
    {
        // The lookup is skipped once the handle is set. If it fails, s_jo stays null, and every
        // later Call on it throws NullReferenceException.
        if (AndroidUnity.s_jo == null)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidUnity.s_jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (s_jo == null)
            {
                Debug.LogError("get static object fail***");
                return;
            }
            Debug.Log("jni init finish");
        }
    }
    public void ShowAd()
    {
        AndroidUnity.s_jo.Call("loadNative");
        Debug.Log("绯荤粺骞垮憡");
    }
    public void ShowVideoAd(VideoCallBacks cb)
    {
        // This overwrites any earlier callback. VideoCallback invokes whichever was stored last,
        // and throws if none was ever stored.
        VideoCall = cb;
        AndroidUnity.s_jo.Call("VideoAd");
        Debug.Log("瑙嗛骞垮憡");
    }

    public void ShowAdBanner()
    {
        AndroidUnity.s_jo.Call("TableScreenAdBanner");
        Debug.Log("鍙互璋冪敤Banner");
    }
    public void HideBanner()
    {
        AndroidUnity.s_jo.Call("HideBanner");
        Debug.Log("鍏抽棴HideBanner");
    }
    public void VideoCallback()
    {
        print("1=======Unity  CallBack");
        VideoCall();
        print("2=======Unity  CallBack");

    }
    public void ClearAD()
    {
        AndroidUnity.s_jo.Call("startbuy");
    }


}
