using System.Collections.Generic;
using Configs;
using NFCoreEx;

/// <summary>
/// Serves the config tables that GameMain loaded through NFCElementManager. Id lists come back in table
/// order; a config for an unknown id is null.
/// </summary>
public static class ConfigManager
{
    public static ConstConfig GetConstConfig()
    {
        ConstConfig config = new ConstConfig();
        config.InitGold = GetLong("InitGold");
        config.HintAnswer = GetLong("HintAnswer");
        config.ExtraAnswer = GetLong("ExtraAnswer");
        config.ChapterReward = GetLong("ChapterReward");
        config.WatchVideoCountdown = GetLong("WatchVideoCountdown");
        config.WatchVideoConfine = GetLong("WatchVideoConfine");
        config.WatchVideoReward = GetConst("WatchVideoReward");
        config.LoginReward = GetConst("LoginReward");
        config.WrongCountBeforeHelp = GetLong("WrongCountBeforeHelp");
        config.AKLetterNameFormatString = GetConst("AKLetterNameFormatString");
        return config;
    }

    public static string[] GetShopIds()
    {
        return NFCElementManager.Instance.GetIds("ShopConfig");
    }

    public static ShopConfig GetShopConfig(string id)
    {
        Dictionary<string, string> element = NFCElementManager.Instance.GetElement("ShopConfig", id);
        if (element == null)
        {
            return null;
        }
        ShopConfig config = new ShopConfig();
        config.ID = element["ID"];
        config.ItemID = element["ItemID"];
        config.Type = long.Parse(element["Type"]);
        config.Price = element["Price"];
        config.Icon = element["Icon"];
        config.Name = element["Name"];
        return config;
    }

    public static string[] GetLanguageIds()
    {
        return NFCElementManager.Instance.GetIds("LanguageConfig");
    }

    public static LanguageConfig GetLanguageConfig(string id)
    {
        Dictionary<string, string> element = NFCElementManager.Instance.GetElement("LanguageConfig", id);
        if (element == null)
        {
            return null;
        }
        LanguageConfig config = new LanguageConfig();
        config.ID = element["ID"];
        config.Name = element["Name"];
        config.SystemLanguage = element["SystemLanguage"];
        config.PrivacyPolicy = element["PrivacyPolicy"];
        return config;
    }

    public static string[] GetBackgroundIds()
    {
        return NFCElementManager.Instance.GetIds("BackgroundConfig");
    }

    public static BackgroundConfig GetBackgroundConfig(string id)
    {
        Dictionary<string, string> element = NFCElementManager.Instance.GetElement("BackgroundConfig", id);
        if (element == null)
        {
            return null;
        }
        BackgroundConfig config = new BackgroundConfig();
        config.Path = element["Path"];
        config.Color = element["Color"];
        return config;
    }

    public static ChannelConfig GetChannelConfig(string channel)
    {
        Dictionary<string, string> element = NFCElementManager.Instance.GetElement("ChannelConfig", channel);
        if (element == null)
        {
            return null;
        }
        ChannelConfig config = new ChannelConfig();
        config.Market = element["Market"];
        return config;
    }

    // ConstConfig is a table of ID / Value rows, one per constant.
    private static string GetConst(string id)
    {
        return NFCElementManager.Instance.GetElement("ConstConfig", id)["Value"];
    }

    private static long GetLong(string id)
    {
        return long.Parse(GetConst(id));
    }
}
