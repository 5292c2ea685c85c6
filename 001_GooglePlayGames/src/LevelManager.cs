/*
 * Tracks which missions the player has completed and which one to play next, keeping a list of
 * completed ids in step with the player info from PlayerManager and storing the current id in
 * PlayerPrefs. Init must run first so that the listener rebuilds the id list whenever the player
 * info changes. SaveLevel records a completion, keeps the stored level list sorted by mission
 * index and moves the current id forward. LoadLevel picks the mission index to open and passes it
 * to the gaming panel. The chapter helpers group mission indices in blocks of ten, with the last
 * chapter cut short at the final mission.
 */
using System.Collections.Generic;
using UnityEngine;
using Protocols;
using Google.Protobuf.Collections;
using LookupTable;
using UnityEngine.Events;
public static class LevelManager
{
    static List<string> s_levelIdList;
    static string s_currentLevel;

    static UnityAction<PlayerInfo> s_playerInfoListener;
    static System.Comparison<Level> s_levelComparison;

    public static List<string> LevelIdList
    {
        get { return s_levelIdList; }
        set { s_levelIdList = value; }
    }

    public static string CurrentLevel
    {
        get { return s_currentLevel; }
        set
        {
            s_currentLevel = value;
            PlayerPrefs.SetString(StringTable.GetString(58374), value);
        }
    }

    public static void Init()
    {
        s_currentLevel = PlayerPrefs.GetString(StringTable.GetString(58374), string.Empty);
        // The delegate is created once and cached, so later calls pass the same instance to the
        // event.
        if (s_playerInfoListener == null)
            s_playerInfoListener = new UnityAction<PlayerInfo>(OnPlayerInfoChanged);
        PlayerManager.OnPlayerInfoEvent.AddListener(s_playerInfoListener);
        // Cleared before refilling so that ids from an earlier call do not remain.
        LevelIdList.Clear();
        PlayerInfo playerInfo = PlayerManager.GetPlayerInfo();
        for (int i = 0; i < playerInfo.levelList.Count; i++)
            LevelIdList.Add(playerInfo.levelList[i].id);
    }
    static void OnPlayerInfoChanged(PlayerInfo playerInfo)
    {
        LevelIdList.Clear();
        for (int i = 0; i < playerInfo.levelList.Count; i++)
            LevelIdList.Add(playerInfo.levelList[i].id);
    }
    public static void SaveLevel(string vowelless)
    {
        PlayerInfo playerInfo = PlayerManager.GetPlayerInfo();
        // A level already recorded is not stored again, but the current id below still moves
        // forward.
        if (!LevelIdList.Contains(vowelless))
        {
            Level level = new Level();
            level.score = 1;
            level.id = vowelless;
            level.scene = StringTable.GetString(57324);
            playerInfo.levelList.Add(level);
            // The levels are copied into a List<Level> to be sorted by mission index, then written
            // back in that order.
            List<Level> levels = new List<Level>();
            levels.AddRange(playerInfo.levelList);
            Sort(levels);
            // Analytics is updated only when the new level is now the highest mission completed;
            // for example, mission index 4 gives user level 5.
            if (levels[levels.Count - 1].id == vowelless)
                GameAnalytics.SetUserLevel(MissionManager.GetMission(vowelless) + 1);
            playerInfo.levelList.Clear();
            playerInfo.levelList.Add(levels);
            PlayerManager.SavePlayerInfo(playerInfo);
            LevelIdList.Add(vowelless);
        }
        int index = MissionManager.GetMission(vowelless);
        index++;
        // After the last mission, the current id wraps back to the first.
        if (index >= MissionManager.MissionKey.Count)
            index = 0;
        CurrentLevel = MissionManager.GetVowelless(index);
    }
    static void Sort(List<Level> levels)
    {
        if (s_levelComparison == null)
            s_levelComparison = new System.Comparison<Level>(CompareLevels);
        levels.Sort(s_levelComparison);
    }
    public static int GetFinishHighestLevel()
    {
        PlayerInfo playerInfo = PlayerManager.GetPlayerInfo();
        RepeatedField<Level> levels = playerInfo.levelList;
        int highest = -1;
        // This scan relies on the list being sorted in ascending order, as SaveLevel keeps it. The
        // first id found with a known index is therefore the highest, and the result is -1 when
        // there is none.
        for (int index = levels.Count - 1; index >= 0; index--)
        {
            highest = MissionManager.GetMission(levels[index].id);
            if (highest != -1)
                break;
        }
        return highest;
    }
    public static void LoadLevel(string vowelless = "")
    {
        int index = 0;
        if (vowelless == string.Empty)
        {
            index = MissionManager.GetMission(CurrentLevel);
            // An unknown current id falls back to the mission after the highest one completed: a
            // highest of 7 gives 8, and none completed gives -1 + 1 = 0.
            if (index == -1)
            {
                index = GetFinishHighestLevel();
                index++;
                // Clamped to the last mission when every mission is already completed.
                if (index >= MissionManager.MissionKey.Count)
                {
                    index = MissionManager.MissionKey.Count - 1;
                    CurrentLevel = MissionManager.GetVowelless(index);
                }
            }
            if (index >= MissionManager.MissionKey.Count)
            {
                index = 0;
                CurrentLevel = MissionManager.GetVowelless(index);
            }
        }
        else
        {
            index = MissionManager.GetMission(vowelless);
            CurrentLevel = vowelless;
        }
        UIManager.ShowUI(UIInfo.GamingPanel);
        GamingPanel gamingPanel = UIManager.Instance.m_currentController.GetComponent<GamingPanel>();
        gamingPanel.GetData(index);
    }
    public static int GetChapter(string vowelless)
    {
        int index = MissionManager.GetMission(vowelless);
        // Ten missions per chapter: index 23 gives chapter 3. Index -1 gives chapter 1, because
        // integer division truncates toward zero.
        int chapter = index / 10 + 1;
        return chapter;
    }
    public static int GetFinishLevelInChapter(string vowelless)
    {
        int startIndex, endIndex;
        int mission = MissionManager.GetMission(vowelless);
        GetStartAndEndIndex(vowelless, out startIndex, out endIndex);
        // Gives a 1-based position in the chapter: index 23 gives 23 - 20 + 1 = 4.
        return mission - startIndex + 1;
    }
    public static int GetLevelCountInChapter(string vowelless)
    {
        int startIndex, endIndex;
        GetStartAndEndIndex(vowelless, out startIndex, out endIndex);
        // Usually 10, but 5 when index 23 falls in the last chapter of 25 missions.
        return endIndex - startIndex + 1;
    }
    public static void GetStartAndEndIndex(string vowelless, out int startIndex, out int endIndex)
    {
        int index = MissionManager.GetMission(vowelless);
        int chapter = index / 10 + 1;
        endIndex = chapter * 10 - 1;
        startIndex = endIndex + 1 - 10;
        // A chapter that ends before the last mission stays whole. Otherwise its end is clamped:
        // with 25 missions, index 23 gives the range 20..24.
        if (endIndex + 1 < MissionManager.MissionKey.Count)
            return;
        endIndex = MissionManager.MissionKey.Count - 1;
        int previousChapter = chapter - 1;
        if (previousChapter < 0)
            startIndex = 0;
        else
            startIndex = previousChapter * 10;
    }

    /// <summary>
    /// Runs before any member is first used, so the id list and the current id are never null
    /// before Init.
    /// </summary>
    static LevelManager()
    {
        StringTable.Init();
        s_levelIdList = new List<string>();
        s_currentLevel = string.Empty;
    }
    /// <summary>
    /// Orders levels by ascending mission index; ids with no mission (-1) sort first.
    /// </summary>
    static int CompareLevels(Level a, Level b)
    {
        int missionA = MissionManager.GetMission(a.id);
        int missionB = MissionManager.GetMission(b.id);
        if (missionA > missionB)
            return 1;
        if (missionA != missionB)
            return -1;
        return 0;
    }
}
