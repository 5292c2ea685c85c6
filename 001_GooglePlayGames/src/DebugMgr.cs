/*
 * Mirrors every Unity log message into an on-screen scrollable text panel and adds debug cheat
 * buttons. TimeStat logs the real time elapsed between successive Stat calls. DebugMgr subscribes
 * DealWithLog to Application.logMessageReceived in Awake or OnEnable and unsubscribes in
 * OnDisable. DealWithLog appends colour-coded text to the current Text node and grows the content
 * height. ClearDebug resets the panel to its base node, and the cheat handlers change the saved
 * player data through PlayerManager.
 */
using Protocols;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public static class TimeStat
{
    /// <summary>
    /// Starts at 0, so the first Stat call reports the time since startup.
    /// </summary>
    static float lastStatTime;
    public static void Stat(string name)
    {
        float deltaTime = Time.realtimeSinceStartup - lastStatTime;
        Debug.LogFormat("[耗时统计][{0}]{1}", name, deltaTime);
        lastStatTime = Time.realtimeSinceStartup;
    }
}
public class DebugMgr : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awakened instance wins.
    /// </summary>
    public static DebugMgr Instance;

    Transform _DebugModal;
    Transform _DebugStrsTxt;
    Button _jumpLevelBtn;
    Button _bonusGoldBtn;

    /// <summary>
    /// Running estimate of the content height, summed over all appended messages until ClearDebug
    /// resets it.
    /// </summary>
    float curY = 0;
    float width;
    bool enableTouch = false;

    List<LogRecord> LogRecordLst = new List<LogRecord>();
    Vector2 DebugTxtMaxSize;//文本框大小

    /// <summary>
    /// Awake subscribes and then OnEnable runs, so this flag keeps the handler from being added
    /// twice on first activation.
    /// </summary>
    bool isAdded = false;

    struct LogRecord
    {
        public readonly string content;
        public readonly string stack;
        public readonly LogType LogType;

        public LogRecord(string content, string stack, LogType logType)
        {
            this.content = content;
            this.stack = stack;
            LogType = logType;
        }
    }

    void Awake()
    {
        Instance = this;
        _DebugModal = transform.Find("DebugModal");
        _DebugStrsTxt = transform.Find("DebugModal/Scroll View/Viewport/Content");
        _DebugModal.gameObject.SetActive(false);
        // Read once here and used as the divisor for the row estimate in DealWithLog.
        width = _DebugStrsTxt.GetComponent<RectTransform>().rect.width;
        _jumpLevelBtn = transform.Find("Image").GetComponent<Button>();
        _bonusGoldBtn = transform.Find("Panel/DebugBtn").GetComponent<Button>();
        Application.logMessageReceived += DealWithLog;
        isAdded = true;
        _jumpLevelBtn.onClick.AddListener(JumpLevelBase);
        _bonusGoldBtn.onClick.AddListener(BonusGold);
    }

    void OnEnable()
    {
        if (!isAdded)
        {
            Application.logMessageReceived += DealWithLog;
            isAdded = true;
        }
    }

    void OnDisable()
    {
        Application.logMessageReceived -= DealWithLog;
        isAdded = false;
    }
    void Update()
    {
        // F1 toggles forced touch input, which needs a scene object named EventSystem with a
        // TouchInputModule.
        if (Input.GetKeyDown(KeyCode.F1))
        {
            //每次按下目标按键，启用/关闭触摸支持
            enableTouch = !enableTouch;
            //根据标记设置是否启动触摸支持
            GameObject.Find("EventSystem").GetComponent<TouchInputModule>().forceModuleActive = enableTouch;
        }
    }

    void DealWithLog(string msg, string stackTrace, LogType type)
    {
        // Rough row count: 100 characters at font size 20 in a 500-wide box gives 4 rows, so curY
        // grows by 160.
        float rowCount = msg.Length * _DebugStrsTxt.GetComponent<Text>().fontSize / width;
        // Once the current node holds more than 10000 characters, an empty clone is added beside
        // it and becomes the target, and the full node stays in place.
        if (_DebugStrsTxt.GetComponent<Text>().text.Length > 10000)
        {
            GameObject go = Instantiate(_DebugStrsTxt.gameObject);
            go.transform.SetParent(_DebugStrsTxt.parent, false);
            go.GetComponent<Text>().text = string.Empty;
            _DebugStrsTxt = go.transform;
        }
        // An empty message gives 0 rows but still reserves one 40-unit row.
        if (rowCount > 0)
        {
            curY += rowCount * 40;
        }
        else
        {
            curY += 40;
        }

        // Exceptions also append their stack trace, plain logs are uncoloured, warnings are
        // yellow, and errors and asserts share the red colour.
        switch (type)
        {
            case LogType.Error:
                _DebugStrsTxt.GetComponent<Text>().text += Utility.ColorText(Palette.DarkRad_Battle, msg) + "\n";
                break;
            case LogType.Exception:
                _DebugStrsTxt.GetComponent<Text>().text += Utility.ColorText(Palette.DarkRad_Battle, msg) + "\n";
                _DebugStrsTxt.GetComponent<Text>().text += Utility.ColorText(Palette.DarkRad_Battle, stackTrace) + "\n";
                break;
            case LogType.Log:
                _DebugStrsTxt.GetComponent<Text>().text += msg + "\n";

                break;
            case LogType.Warning:
                _DebugStrsTxt.GetComponent<Text>().text += Utility.ColorText(Palette.Yellow_Common, msg) + "\n";
                break;
            case LogType.Assert:
                _DebugStrsTxt.GetComponent<Text>().text += Utility.ColorText(Palette.DarkRad_Battle, msg) + "\n";
                break;
        }

        if (_DebugStrsTxt.GetComponent<Text>().text.Length >= 10000)
        {
            // Drops one trailing character, which is the newline just appended.
            _DebugStrsTxt.GetComponent<Text>().text = _DebugStrsTxt.GetComponent<Text>().text.Substring(0, _DebugStrsTxt.GetComponent<Text>().text.Length - 1);
        }
        _DebugStrsTxt.GetComponent<RectTransform>().sizeDelta = new Vector2(0, curY);
    }

    public void ClickShowDebug()
    {
        _DebugModal.gameObject.SetActive(!_DebugModal.gameObject.activeSelf);
    }

    public void ClearDebug()
    {
        // The child named Text is kept as the base node, and every other sibling created by
        // rollover is destroyed.
        Transform _tmpBase = _DebugStrsTxt.parent.Find("Text");
        _DebugStrsTxt = _tmpBase;
        foreach (Transform child in _DebugStrsTxt.parent)
        {
            if (child == _tmpBase) continue;
            Destroy(child.gameObject);
        }
        _DebugStrsTxt.GetComponent<Text>().text = string.Empty;
        curY = 0;
        _DebugStrsTxt.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 0);
    }

    void JumpLevelBase()
    {
        // Takes the last mission key, so MissionKey must be non-empty.
        var levelid = MissionManager.MissionKey[MissionManager.MissionKey.Count - 1];
        // If the level is already recorded, nothing is added.
        if (LevelManager.LevelIdList.Contains(levelid))
        {
            return;
        }
        var player = PlayerManager.GetPlayerInfo();
        // Adds a level entry tagged with scene Cheat and score 1, then saves the player.
        var data = new Level() { id = levelid, scene = "Cheat" };
        data.score = 1;
        player.levelList.Add(data);
        PlayerManager.SavePlayerInfo(player);
    }

    void BonusGold()
    {
        var player = PlayerManager.GetPlayerInfo();
        // Adds 10000 gold and saves at once.
        player.gold += 10000;
        PlayerManager.SavePlayerInfo(player);
    }

}
