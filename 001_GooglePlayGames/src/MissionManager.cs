using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The missions (levels) of the chosen level language. The table is the TextAsset "Levels/Levels&lt;n&gt;"
/// for LevelsLanguage n: one mission per line, "key | answers | extras", a key being the level's
/// consonants in lower case and the words upper case, separated by spaces.
/// </summary>
public static class MissionManager
{
    private const string LevelsLanguageKey = "LevelsLanguage";

    private static List<string> missionKey = new List<string>();
    private static Dictionary<string, int> indexByKey = new Dictionary<string, int>();
    private static List<string[]> answers = new List<string[]>();
    private static List<string[]> extras = new List<string[]>();

    public static List<string> MissionKey
    {
        get { return missionKey; }
    }

    public static int LevelsLanguage
    {
        get { return PlayerPrefs.GetInt(LevelsLanguageKey, 0); }
        set { PlayerPrefs.SetInt(LevelsLanguageKey, value); }
    }

    public static IEnumerator Init()
    {
        missionKey = new List<string>();
        indexByKey = new Dictionary<string, int>();
        answers = new List<string[]>();
        extras = new List<string[]>();
        TextAsset table = Resources.Load("Levels/Levels" + LevelsLanguage) as TextAsset;
        foreach (string line in table.text.Replace("\r", string.Empty).Split('\n'))
        {
            string[] parts = line.Split('|');
            if (parts.Length < 2)
            {
                continue;
            }
            string key = parts[0].Trim();
            indexByKey[key] = missionKey.Count;
            missionKey.Add(key);
            answers.Add(Words(parts[1]));
            extras.Add(parts.Length > 2 ? Words(parts[2]) : new string[0]);
        }
        yield break;
    }

    /// <summary>The index of the mission with this key, or -1 when there is none.</summary>
    public static int GetMission(string key)
    {
        int index;
        if (key != null && indexByKey.TryGetValue(key.ToLower(), out index))
        {
            return index;
        }
        return -1;
    }

    /// <summary>Adds the mission's answers and extra words to the lists and returns its key.</summary>
    public static string GetMission(int index, List<string> answerList, List<string> extraList)
    {
        answerList.AddRange(answers[index]);
        extraList.AddRange(extras[index]);
        return missionKey[index];
    }

    public static string GetVowelless(int index)
    {
        return missionKey[index];
    }

    private static string[] Words(string text)
    {
        return text.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
    }
}
