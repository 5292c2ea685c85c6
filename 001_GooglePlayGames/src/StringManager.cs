using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Localized texts. Each language's table is the TextAsset "Strings/&lt;language id&gt;": one entry per line,
/// key and text separated by a tab, "\n" standing for a line break. A key missing from the table comes
/// back as itself.
/// </summary>
public static class StringManager
{
    private static string language;
    private static Dictionary<string, string> table = new Dictionary<string, string>();

    public static string Language
    {
        get { return language; }
        set
        {
            language = value;
            table = Load(value);
        }
    }

    public static string GetString(string key)
    {
        string text;
        if (key != null && table.TryGetValue(key, out text))
        {
            return text;
        }
        return key;
    }

    private static Dictionary<string, string> Load(string id)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        TextAsset asset = string.IsNullOrEmpty(id) ? null : Resources.Load("Strings/" + id) as TextAsset;
        if (asset == null)
        {
            return result;
        }
        foreach (string line in asset.text.Replace("\r", string.Empty).Split('\n'))
        {
            int tab = line.IndexOf('\t');
            if (tab <= 0 || line.StartsWith("#"))
            {
                continue;
            }
            result[line.Substring(0, tab).Replace("\\n", "\n")] = line.Substring(tab + 1).Replace("\\n", "\n");
        }
        return result;
    }
}
