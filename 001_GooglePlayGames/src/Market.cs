using System.Collections.Generic;
using Configs;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public static class Market
{
    private static string s_channel;
    private static string s_language;

    public static void Init()
    {
        #if UNITY_ANDROID && !UNITY_EDITOR
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = activity.Call<AndroidJavaObject>("getPackageManager");
        AndroidJavaObject packageInfo = packageManager.Call<AndroidJavaObject>("getApplicationInfo", Application.identifier, 128);
        AndroidJavaObject bundle = packageInfo.Get<AndroidJavaObject>("metaData");
        s_channel = bundle.Call<string>("getString", "market");
        #endif

        //为空时，采用默认值 (编辑器模式下也采用默认值来进行区分）
        if (string.IsNullOrEmpty(s_channel))
        {
            Debug.LogError("主动获取的语言");
            s_channel = "GooglePlay";
        }

        s_language = PlayerPrefs.GetString("language", GetLanguage());
    }

    //跳转应用市场
    public static void GotoDownload(string id)
    {
        #if UNITY_ANDROID && !UNITY_EDITOR
        {
            if (string.IsNullOrEmpty(id))
                return;

            string url = ConfigManager.GetChannelConfig(s_channel).Market;

            //直接打开URL
            if (url.StartsWith("http"))
            {
                Application.OpenURL(url);
                return;
            }

            //应用市场ID
            AndroidJavaClass iClz = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent", new object[]{});
            intent.Call<AndroidJavaObject>("setAction", iClz.GetStatic<string>("ACTION_VIEW"));
            AndroidJavaClass clz = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uri = clz.CallStatic<AndroidJavaObject>("parse", "https://play.google.com/store/apps/details?id=" + id);
            intent.Call<AndroidJavaObject>("setData", uri);
            intent.Call<AndroidJavaObject>("setPackage", url);
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject uniactivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            uniactivity.Call("startActivity", intent);
        }
        #endif
    }

    //跳转应用市场，评价游戏
    public static void GotoReview()
    {
        #if UNITY_ANDROID && !UNITY_EDITOR
        {
            string url = ConfigManager.GetChannelConfig(s_channel).Market;

            //直接打开URL
            if (url.StartsWith("http"))
            {
                Application.OpenURL(url);
                return;
            }

            //应用市场ID
            AndroidJavaClass iClz = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent", new object[]{});
            intent.Call<AndroidJavaObject>("setAction", iClz.GetStatic<string>("ACTION_VIEW"));
            AndroidJavaClass clz = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uri = clz.CallStatic<AndroidJavaObject>("parse", "https://play.google.com/store/apps/details?id=" + Application.identifier);
            intent.Call<AndroidJavaObject>("setData", uri);
            intent.Call<AndroidJavaObject>("setPackage", url);
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject uniactivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            uniactivity.Call("startActivity", intent);
        }
        #endif
    }

    // 获得获取的渠道
    public static string Channel => s_channel;

    // 优先级 通过系统语言
    private static string GetLanguage()
    {
        // 通过系统语言获取对应语言，默认为英文
        var language = string.Empty;
        var sLanguages = ConfigManager.GetLanguageIds();
        foreach (var sLanguage in sLanguages)
        {
            var curLanguage = Application.systemLanguage.ToString();
            var ids         = new List<string>(ConfigManager.GetLanguageConfig(sLanguage).SystemLanguage.Split(new char[] { ',' }));
            if (ids.Contains(curLanguage))
            {
                language = sLanguage;
                break;
            }
        }

        if (language == string.Empty)
            language = "EN";

        return language;
    }

    /// <summary>
    /// 游戏语言
    /// </summary>
    /// <value>The language.</value>
    public static string Language
    {
        get => s_language;
        set
        {
            if (s_language != value)
            {
                s_language = value;
                PlayerPrefs.SetString("language", value);
            }
        }
    }

}
