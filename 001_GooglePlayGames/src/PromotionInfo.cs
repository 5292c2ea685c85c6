/*
 * Reads and writes a JSON catalogue of promoted apps and downloadable files through Unity's
 * JsonUtility. PromotionApp decides whether an entry applies to the running app and the player's
 * location, checks whether its video ad has ended, and picks localized names and briefs.
 * PromotionInfo loads, saves and searches the catalogue, looking up file entries by path.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

[Serializable]
public class PromotionApp {
    public string id;
    public string appstoreid;
    public string[] names;
    public string[] briefs;
    public string[] locations;
    public string icon;
    public string video;
    public string adEndTime;
    public int adInterval;

    public bool IsValid() {
        // An entry promoting the app that is currently running is never shown.
        if (id == Application.identifier) return false;

        bool located = false;

        foreach (var loc in locations)
        {
            // A "*" entry matches every location code.
            if (loc == PlayerManager.LocationCode || loc == "*")
            {
                located = true; 
                break;
            }
        }
        if (!located) return false;

        return true;
    }

    public bool IsVideoValid() {
        if (string.IsNullOrEmpty(video) == true) return false;
        DateTimeFormatInfo dateTime = new DateTimeFormatInfo();
        // adEndTime is parsed with this pattern, and the result is compared with local time, so
        // the ad counts as ended once local time passes it.
        dateTime.ShortDatePattern = "yyyy/M/d tt h:mm";
        var adEndDateTime = Convert.ToDateTime(adEndTime, dateTime);
        if (adEndDateTime < DateTime.Now) return false;
        return true;
    }


    /// <summary>
    /// Items alternate language and text, e.g. {"en","Hi","zh-cn","你好"}. A request for "en" gives
    /// "Hi". A request for "fr" has no match, so it falls back to "zh-cn" and gives "你好".
    /// </summary>
    private static string GetLanguageString(string[] items, string language) {
        // An odd count means the language and text pairs are broken.
        if (items == null || items.Length == 0 || items.Length % 2 != 0) {
            Debug.LogError("PromotionApp:GetLanguageString invalid length "+(items == null ? 0 : items.Length));
            return string.Empty;
        }
        foreach (var item in items) {
            if (string.IsNullOrEmpty(item)) {
                Debug.LogError("PromotionApp:GetLanguageString empty item");
                return string.Empty;
            }
        }
        for (var i = 0; i < items.Length; i += 2) {
            if (items[i] == language) {
                return items[i+1]; 
            }
        }
        for (var i = 0; i < items.Length; i += 2) {
            if (items[i] == "zh-cn") {
                return items[i+1]; 
            }
        }
        // With neither the requested language nor "zh-cn" present, the first pair's text is used.
        return items[1];
    }

    public string GetName(string language) {
        return GetLanguageString(names, language);
    }

    public string GetBrief(string language) {
        return GetLanguageString(briefs, language);
    }
}

[Serializable]
public class PromotionFile {
    public string path;
    public int size;
    public string crc;
    public bool ready;
}

[Serializable]
public class PromotionInfo {
    public PromotionApp[] apps;
    public PromotionFile[] files;

    public static PromotionInfo Load(string filename) {
        var text = File.Exists(filename) ? File.ReadAllText(filename) : null;
        if (text == null) {
            Debug.LogError("PromotionInfo:Load file not found");
            return null;
        }
        return FromJson(text);
    }

    public static PromotionInfo FromJson(string text) {
        var info = JsonUtility.FromJson<PromotionInfo>(text);
        // The error is only logged, and the result is still returned, so callers must handle null
        // or a null apps array.
        if (info == null || info.apps == null) {
            Debug.LogErrorFormat("PromotionInfo:FromJson json is null {0}", text);
        }
        return info;
    }

    public string ToJson() {
        // Pretty-printed output.
        return JsonUtility.ToJson(this, true);
    }

    public void Save(string filename) {
        var text = ToJson();
        File.WriteAllText(filename, text);
    }

    public bool IsFileReady(string path) {
        // The first entry whose path matches wins, and an unknown path logs an error and reports
        // not ready.
        foreach (var file in files) {
            if (file.path == path) {
                return file.ready;
            }
        }
        Debug.LogError("Check file status failed: "+path);
        return false;
    }

    public PromotionFile GetFile(string path) {
        foreach (var file in files) {
            if (file.path == path) {
                return file;
            }
        }
        Debug.LogError("Check file status failed: "+path);
        // Callers get null when no entry has this path.
        return null;
    }
}
