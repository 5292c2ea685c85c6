/*
 * Runs the play screen of a word puzzle level. GetData loads a level's answer and extra words,
 * sorts them by length, sizes the letter cells and builds one row of slots per answer, and the
 * DropArea component receives the level through GetVowelless a frame later. The drop area reports
 * spelled words back through GetAnswer, GetExtra and the two YetSpell methods, which fly letters
 * into slots or onto the extra-answer button; lineCharList, solvedIndexList and solvedLineMap tie
 * each board row to its word. Hints spend gold to reveal a row step by step, and a fully revealed
 * row is solved on the next press. When the number of found answers equals the number of answers,
 * LevelComplete saves the level, plays coin and fade animations and opens the result panel. A
 * rewarded-video button grants random coins behind a countdown driven from UpdateChild.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using Protocols;
using UnityEngine;
using UnityEngine.UI;

public class GamingPanel : UIControllerBase
{
    enum LayoutState
    {
        SingleColumn = 0,
        TwoColumns = 1,
        ThreeColumns = 2,
    }

    enum LineAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2,
    }

    UnityEngine.UI.Button btnBack;

    UnityEngine.Transform goTop;
    UnityEngine.Transform goDropArea;
    UnityEngine.Transform goAnswerBoard;
    UnityEngine.Transform goSingleColumn;
    UnityEngine.Transform goTwoColumns;
    UnityEngine.Transform goLeftColumn;
    UnityEngine.Transform goRightColumn;
    UnityEngine.Transform goThreeColumns;
    UnityEngine.Transform goThreeLeft;
    UnityEngine.Transform goThreeMiddle;
    UnityEngine.Transform goThreeRight;
    UnityEngine.Transform goTopBar;

    UnityEngine.UI.Text txtLevel;
    UnityEngine.UI.Text txtCoins;

    UnityEngine.UI.Button btnShop;

    UnityEngine.Transform goBottomBar;
    UnityEngine.UI.Text txtExtraCount;
    UnityEngine.UI.Button btnRefresh;
    UnityEngine.UI.Button btnHint;
    UnityEngine.UI.Text txtHintCost;

    UnityEngine.UI.Button btnSnap;
    GameObject goHelpTip;
    UnityEngine.UI.Button btnWatchVideo;
    UnityEngine.UI.Text txtCountdown;

    UnityEngine.UI.Button btnExtraAnswerList;

    UnityEngine.Transform goBoardBg;
    UnityEngine.Transform goSnapshotLogo;
    UnityEngine.UI.RawImage rimgBackground;

    GameObject GoLine;
    GameObject GoCharSlot;
    GameObject GoCharIcon;

    /// <summary>
    /// Set by UpdateLayoutState from the answer count and read by UpdateLayoutSize, UpdateCellSize
    /// and BuildAnswerLines, so it must be set before those run.
    /// </summary>
    LayoutState layoutState;
    DropArea dropArea;
    /// <summary>
    /// Lengths of the sorted answers, shortest first; index i is the length of answerList[i] and of
    /// the row in lineCharList[i].
    /// </summary>
    List<int> wordLengthList = new List<int>();
    int maxRowLength;
    int cellSpacing;
    Vector2 cellSize;
    /// <summary>
    /// True when the right column lists its rows top-down in ascending order; false when
    /// UpdateSplitLayout is used and the right column is built longest first and right-aligned.
    /// </summary>
    bool pairedLayout;
    float leftWidth;
    float rightWidth;
    /// <summary>
    /// Number of rows in the left column; rows from this index on go to the right column.
    /// </summary>
    int splitIndex;
    List<string> answerList = new List<string>();
    List<string> extraAnswerList = new List<string>();
    /// <summary>
    /// Slot objects of each answer row. BuildAnswerLines keeps its order equal to wordLengthList,
    /// so a row index also indexes answerList; spacer rows are never added.
    /// </summary>
    List<List<GameObject>> lineCharList = new List<List<GameObject>>();
    /// <summary>
    /// Right-column rows as built longest first, held until BuildAnswerLines appends them to
    /// lineCharList in reverse.
    /// </summary>
    List<List<GameObject>> deferredLineList = new List<List<GameObject>>();
    /// <summary>
    /// Row indexes already filled, either by spelling or by a hint.
    /// </summary>
    List<int> solvedIndexList = new List<int>();
    string levelId;
    /// <summary>
    /// Starts at -1 so the first GetData call with any other level is not skipped.
    /// </summary>
    int currentLevel = -1;
    List<int> hintIndexList = new List<int>();
    List<string> hintWordList = new List<string>();
    List<string> hintedWordList = new List<string>();
    /// <summary>
    /// Row index reserved for a hinted word, so GetAnswer will not place a different word of the
    /// same length into a row that already shows hinted letters.
    /// </summary>
    Dictionary<int, string> lineAnswerMap = new Dictionary<int, string>();
    /// <summary>
    /// Words whose every letter a hint has shown, with their row; the next hint press solves them
    /// at no charge and then clears the map.
    /// </summary>
    Dictionary<string, int> fullyHintedMap = new Dictionary<string, int>();
    /// <summary>
    /// Filled rows keyed by word, used to flash a row when its word is spelled again.
    /// Dictionary.Add throws if the same word is added twice.
    /// </summary>
    Dictionary<string, List<GameObject>> solvedLineMap = new Dictionary<string, List<GameObject>>();
    string currentHintWord;
    /// <summary>
    /// Leading letters of currentHintWord already revealed; emptied when the hint moves on to
    /// another word.
    /// </summary>
    string hintedPrefix;
    BackgroundConfig bgConfig;
    /// <summary>
    /// Time.time at which the video countdown ends; only read while countdownRunning is true.
    /// </summary>
    float countdownEnd;
    /// <summary>
    /// False between a successful ad that started a countdown and the end of that countdown;
    /// UpdateChild sets it back to true.
    /// </summary>
    bool watchVideoReady = true;
    bool countdownRunning;
    ConstConfig constConfig;
    /// <summary>
    /// Rest positions of the bars recorded in Create, used by ResetContainers and as the base of
    /// the 300-unit hide slides.
    /// </summary>
    Vector3 topBarPos;
    Vector3 bottomBarPos;
    NoviceGuide guide;
    /// <summary>
    /// Alpha fades started by ShowHintLetters; killed before a row is filled so none keeps writing
    /// the fill colour.
    /// </summary>
    List<DG.Tweening.Tween> hintTweenList = new List<DG.Tweening.Tween>();

    /// <summary>
    /// Finds child objects by path through the string table, loads the row, slot and letter prefabs
    /// and reads the constant config, and only then wires the button listeners, which use the
    /// fields found here.
    /// </summary>
    public override void Create()
    {
        AspectRatioFitter asr = transform.Find(LookupTable.StringTable.GetString(57982)).GetComponent<AspectRatioFitter>();
        asr.enabled = true;

        base.Create();

        this.goTop = transform.Find(LookupTable.StringTable.GetString(62430));
        this.goDropArea = goTop.Find(LookupTable.StringTable.GetString(62450));
        this.btnBack = GUIExt.SetDefaultClickSound(goTop.Find(LookupTable.StringTable.GetString(58530)).GetComponent<UnityEngine.UI.Button>());
        this.goAnswerBoard = goTop.Find(LookupTable.StringTable.GetString(62492));
        this.goSingleColumn = goAnswerBoard.Find(LookupTable.StringTable.GetString(62516));
        this.goTwoColumns = goAnswerBoard.Find(LookupTable.StringTable.GetString(62542));
        this.goLeftColumn = goTwoColumns.Find(LookupTable.StringTable.GetString(62568));
        this.goRightColumn = goTwoColumns.Find(LookupTable.StringTable.GetString(62590));
        this.goThreeColumns = goAnswerBoard.Find(LookupTable.StringTable.GetString(62614));
        this.goThreeLeft = goThreeColumns.Find(LookupTable.StringTable.GetString(62568));
        this.goThreeMiddle = goThreeColumns.Find(LookupTable.StringTable.GetString(62640));
        this.goThreeRight = goThreeColumns.Find(LookupTable.StringTable.GetString(62590));

        this.goTopBar = goTop.Find(LookupTable.StringTable.GetString(62666));
        this.txtLevel = goTopBar.Find(LookupTable.StringTable.GetString(62690)).GetComponent<UnityEngine.UI.Text>();
        this.txtCoins = goTopBar.Find(LookupTable.StringTable.GetString(62704)).GetComponent<UnityEngine.UI.Text>();
        this.btnShop = GUIExt.SetDefaultClickSound(goTopBar.Find(LookupTable.StringTable.GetString(62754)).GetComponent<UnityEngine.UI.Button>());

        this.goBottomBar = goTop.Find(LookupTable.StringTable.GetString(62776));
        this.txtExtraCount = goBottomBar.Find(LookupTable.StringTable.GetString(62802)).GetComponent<UnityEngine.UI.Text>();
        this.btnRefresh = goBottomBar.Find(LookupTable.StringTable.GetString(62822)).GetComponent<UnityEngine.UI.Button>();
        this.btnHint = goBottomBar.Find(LookupTable.StringTable.GetString(62846)).GetComponent<UnityEngine.UI.Button>();
        this.txtHintCost = btnHint.transform.Find(LookupTable.StringTable.GetString(62868)).GetComponent<UnityEngine.UI.Text>();
        this.btnSnap = goBottomBar.Find(LookupTable.StringTable.GetString(62906)).GetComponent<UnityEngine.UI.Button>();
        this.goHelpTip = goBottomBar.Find(LookupTable.StringTable.GetString(62930)).gameObject;
        goHelpTip.GetComponent<UnityEngine.UI.Text>().text = StringManager.GetString(LookupTable.StringTable.GetString(62982));
        goHelpTip.SetActive(false);
        this.btnWatchVideo = GUIExt.SetDefaultClickSound(goBottomBar.Find(LookupTable.StringTable.GetString(63026)).GetComponent<UnityEngine.UI.Button>());
        this.txtCountdown = btnWatchVideo.transform.Find(LookupTable.StringTable.GetString(63048)).GetComponent<UnityEngine.UI.Text>();
        this.btnExtraAnswerList = goBottomBar.Find(LookupTable.StringTable.GetString(63076)).GetComponent<UnityEngine.UI.Button>();

        this.goBoardBg = goTop.Find(LookupTable.StringTable.GetString(63098));
        this.goSnapshotLogo = goTop.Find(LookupTable.StringTable.GetString(63118));

        // Same child as the AspectRatioFitter above; its RawImage receives the level background
        // texture in ShowLevelBackground.
        rimgBackground = transform.Find(LookupTable.StringTable.GetString(57982)).GetComponent<UnityEngine.UI.RawImage>();

        this.GoLine = UnityEngine.Resources.Load<GameObject>(LookupTable.StringTable.GetString(63142));
        this.GoCharSlot = UnityEngine.Resources.Load<GameObject>(LookupTable.StringTable.GetString(63196));
        this.GoCharIcon = UnityEngine.Resources.Load<GameObject>(LookupTable.StringTable.GetString(62170));

        dropArea = goDropArea.GetComponent<DropArea>();
        constConfig = ConfigManager.GetConstConfig();
        countdownEnd = constConfig.WatchVideoCountdown;
        txtHintCost.text = constConfig.HintAnswer.ToString();

        if (UIManager.IsBangScreen)
        {
            // On screens where UIManager reports IsBangScreen, the top bar area is resized before
            // its position is recorded below.
            Utility.SetAutoAreaSize(goTopBar, -240f);
        }

        // Recorded after the resize, so ResetContainers and the hide tweens use the adjusted
        // positions.
        topBarPos = goTopBar.localPosition;
        bottomBarPos = goBottomBar.localPosition;
        guide = transform.GetComponent<NoviceGuide>();

        InitListener();
    }

    void InitListener()
    {
        btnBack.onClick.AddListener(OnBackBtnClick);
        btnShop.onClick.AddListener(OnShopBtnClick);
        btnRefresh.onClick.AddListener(OnRefreshBtnClick);
        btnHint.onClick.AddListener(OnHintBtnClick);
        btnSnap.onClick.AddListener(OnSnapBtnClick);
        btnWatchVideo.onClick.AddListener(OnWatchVideoBtnClick);
        btnExtraAnswerList.onClick.AddListener(OnExtraAnswerListBtnClick);
    }

    /// <summary>
    /// Shows the logo and waits for the end of the frame so the logo is drawn into the snapshot,
    /// then hides it after half a second. The loop yields one frame at a time until the returned
    /// file exists, and only then passes its path to ShareKit.Share.
    /// </summary>
    IEnumerator SnapshotShare()
    {
        AudioManager.PlaySound(AudioManager.Snapshot, false);
        goSnapshotLogo.gameObject.SetActive(true);
        yield return new WaitForEndOfFrame();

        string snapshotPath = ShareKit.Snapshot(levelId);
        yield return new WaitForSeconds(0.5f);

        goSnapshotLogo.gameObject.SetActive(false);
        while (!File.Exists(snapshotPath))
        {
            yield return null;
        }

        ShareKit.Share(ShareType.Snapshot, StringManager.GetString(LookupTable.StringTable.GetString(70658)), snapshotPath);
    }

    /// <summary>
    /// Subscribes to player info changes while the panel is visible, and sets the coin text at once
    /// rather than waiting for the first event.
    /// </summary>
    public override void Show()
    {
        base.Show();
        PlayerManager.OnPlayerInfoEvent.AddListener(OnPlayerInfoChanged);
        txtCoins.text = PlayerManager.GetPlayerInfo().gold.ToString();
    }

    /// <summary>
    /// Removes the listener added in Show, so a hidden panel no longer writes the coin text.
    /// </summary>
    public override void Hide()
    {
        base.Hide();
        PlayerManager.OnPlayerInfoEvent.RemoveListener(OnPlayerInfoChanged);
    }

    /// <summary>
    /// Drives the video countdown text: empty while no countdown runs, the formatted remaining time
    /// while one does, and at expiry it clears the text and lets the button grant another video.
    /// </summary>
    public override void UpdateChild()
    {
        base.UpdateChild();
        if (!countdownRunning)
        {
            txtCountdown.text = string.Empty;
            return;
        }

        // countdownEnd is an absolute time: with WatchVideoCountdown 300 and an ad at Time.time
        // 100, the text counts down until Time.time reaches 400.
        float remain = countdownEnd - Time.time;
        if (remain <= 0f)
        {
            txtCountdown.text = string.Empty;
            watchVideoReady = true;
            countdownRunning = false;
        }
        else
        {
            txtCountdown.text = Utility.GetTimeStr(remain, true, true);
        }
    }

    void OnPlayerInfoChanged(PlayerInfo playerInfo)
    {
        txtCoins.text = playerInfo.gold.ToString();
    }

    /// <summary>
    /// Entry point for a level. Asking for the level already shown does nothing, so the board and
    /// progress survive re-entry. Otherwise all per-level state is cleared and the board rebuilt;
    /// answers are sorted and uppercased before lengths are taken, and UpdateLayoutState must run
    /// before UpdateLayoutSize and BuildAnswerLines.
    /// </summary>
    public void GetData(int level)
    {
        if (level == currentLevel)
        {
            return;
        }

        ClearBoard();
        currentLevel = level;
        wordLengthList.Clear();
        extraAnswerList.Clear();
        answerList.Clear();
        lineCharList.Clear();
        solvedIndexList.Clear();
        txtExtraCount.text = string.Empty;
        hintIndexList.Clear();
        hintWordList.Clear();
        hintedWordList.Clear();
        lineAnswerMap.Clear();
        solvedLineMap.Clear();
        hintTweenList.Clear();
        fullyHintedMap.Clear();
        guide.GetCurrentLevel(level);
        // Restores the board alpha and bar positions that ShowResult faded and slid away at the
        // end of the previous level.
        ResetContainers();

        // GetMission fills both lists and returns the level id used for saving, backgrounds and
        // snapshots.
        this.levelId = MissionManager.GetMission(level, answerList, extraAnswerList);
        ShowLevelBackground();
        txtLevel.text = string.Format(StringManager.GetString(LookupTable.StringTable.GetString(58402)), string.Concat(LevelManager.GetChapter(levelId), LookupTable.StringTable.GetString(58454), LevelManager.GetFinishLevelInChapter(levelId)));

        SortByLength(answerList);
        SortByLength(extraAnswerList);
        PrepareAnswers();
        // The coroutine hands the level to the drop area a frame later, after the answer lists
        // have been sorted and uppercased.
        StartCoroutine(SetupLetters(false));

        // Lengths follow the sorted order, so the last entry is the longest answer.
        for (int i = 0; i < answerList.Count; i++)
        {
            wordLengthList.Add(answerList[i].Length);
        }

        UpdateLayoutState(wordLengthList.Count);
        UpdateLayoutSize();
        BuildAnswerLines();
    }

    /// <summary>
    /// Waits for the end of the frame before passing the level to the drop area; inLevel is true
    /// when called from the refresh button and false when a level is first loaded.
    /// </summary>
    IEnumerator SetupLetters(bool inLevel = false)
    {
        yield return new WaitForEndOfFrame();
        dropArea.GetVowelless(levelId, answerList, extraAnswerList, inLevel);
    }

    /// <summary>
    /// Players with gold below WatchVideoConfine get the ad without any countdown. Otherwise the ad
    /// plays only when no countdown runs, and the countdown starts only when PlayAd returns true.
    /// </summary>
    IEnumerator WatchVideoForCoins()
    {
        yield return new WaitForEndOfFrame();

        PlayerInfo playerInfo = PlayerManager.GetPlayerInfo();
        if (playerInfo.gold < constConfig.WatchVideoConfine)
        {
            AdManager.PlayAd(AdType.Reward, GetFreeCoins);
            countdownRunning = false;
        }
        else if (watchVideoReady)
        {
            if (AdManager.PlayAd(AdType.Reward, GetFreeCoins))
            {
                countdownRunning = true;
                watchVideoReady = false;
                // Stored as an absolute time for UpdateChild to compare with Time.time.
                countdownEnd = constConfig.WatchVideoCountdown + Time.time;
            }
        }
    }

    /// <summary>
    /// WatchVideoReward is read as two integers separated by a comma. Integer Random.Range excludes
    /// its maximum, so one is added: with "20,50" the reward is any value from 20 to 50. The amount
    /// and the coin display position go to the reward popup opened here.
    /// </summary>
    void GetFreeCoins()
    {
        string[] arrConvert = constConfig.WatchVideoReward.Split(new char[] { ',' });
        int adCoins = UnityEngine.Random.Range(int.Parse(arrConvert[0]), int.Parse(arrConvert[1]) + 1);
        AudioManager.PlaySound(AudioManager.Popup, false);
        UIManager.ShowUI(UIInfo.RewardPopup2);
        RewardPopup2 getGoldPanel = UIManager.Instance.m_currentController.GetComponent<RewardPopup2>();
        getGoldPanel.GetInfo(StringManager.GetString(LookupTable.StringTable.GetString(63238)), adCoins, null, txtCoins.transform.parent.position, false);
    }

    /// <summary>
    /// Cycles background configs by chapter: with 4 ids, chapter 1 uses index 0 and chapter 6 uses
    /// (6 - 1) % 4 = 1. The chosen config also supplies the colour used for filled answer slots.
    /// </summary>
    void ShowLevelBackground()
    {
        var arrId = ConfigManager.GetBackgroundIds();
        var chapter = LevelManager.GetChapter(levelId.ToLower());
        var index = (chapter - 1) % arrId.Length;
        bgConfig = ConfigManager.GetBackgroundConfig(arrId[index]);
        rimgBackground.texture = UnityEngine.Resources.Load(bgConfig.Path) as Texture;
    }

    /// <summary>
    /// Drops every extra word whose length matches no answer length. After a removal j is stepped
    /// back, because the next word has moved into position j and must still be checked.
    /// </summary>
    void RemoveUnmatchedExtraAnswers()
    {
        List<int> lengths = new List<int>();
        for (int i = 0; i < answerList.Count; i++)
        {
            lengths.Add(answerList[i].Length);
        }
        for (int j = 0; j < extraAnswerList.Count; j++)
        {
            if (!lengths.Contains(extraAnswerList[j].Length))
            {
                extraAnswerList.Remove(extraAnswerList[j]);
                j--;
            }
        }
    }

    void SortByLength(List<string> list)
    {
        // Sorts shortest first with CompareLength; words of equal length may end in either order,
        // since List.Sort is not stable.
        list.Sort(CompareLength);
    }

    /// <summary>
    /// Destroys the drop area letters and the rows in the single column and both two-column
    /// containers. Destroy takes effect at the end of the frame, so childCount stays the same
    /// during each loop and every child is reached by index.
    /// </summary>
    void ClearBoard()
    {
        for (int i = 0; i < goDropArea.childCount; i++)
        {
            Destroy(goDropArea.GetChild(i).gameObject);
        }
        for (int i = 0; i < goSingleColumn.childCount; i++)
        {
            Destroy(goSingleColumn.GetChild(i).gameObject);
        }
        for (int i = 0; i < goLeftColumn.childCount; i++)
        {
            Destroy(goLeftColumn.GetChild(i).gameObject);
        }
        for (int i = 0; i < goRightColumn.childCount; i++)
        {
            Destroy(goRightColumn.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Uppercases the level id and every answer in place, so later comparisons with spelled words
    /// and with dropArea's lists use one case; both lists are also written to the log.
    /// </summary>
    void PrepareAnswers()
    {
        levelId = levelId.ToUpper();

        string answers = string.Empty;
        for (int i = 0; i < answerList.Count; i++)
        {
            answerList[i] = answerList[i].ToUpper();
            answers = answers + LookupTable.StringTable.GetString(63278) + answerList[i];
        }
        Debug.LogError(LookupTable.StringTable.GetString(63288) + answers);

        string extraAnswers = string.Empty;
        for (int i = 0; i < extraAnswerList.Count; i++)
        {
            extraAnswerList[i] = extraAnswerList[i].ToUpper();
            extraAnswers = extraAnswers + LookupTable.StringTable.GetString(10130) + extraAnswerList[i];
        }
        Debug.LogError(LookupTable.StringTable.GetString(63302) + extraAnswers);
    }

    /// <summary>
    /// Places a spelled answer into the first row that has its length, is not yet filled and is not
    /// reserved by a hint for another word. Returns that row's 1-based number, or -1 when no row
    /// fits. Example: with rows of lengths 3, 3, 4 and row 0 filled, a three-letter word goes to
    /// row 1 and 2 is returned.
    /// </summary>
    public int GetAnswer(string answer, List<Vector3> posList)
    {
        var lineNumber = -1;
        for (int i = 0; i < lineCharList.Count; i++)
        {
            var count = lineCharList[i].Count;
            if (lineAnswerMap.ContainsKey(i) && lineAnswerMap[i] != answer)
            {
                continue;
            }
            if (count == answer.Length && !solvedIndexList.Contains(i))
            {
                solvedIndexList.Add(i);
                FlyAnswer(answer, lineCharList[i], posList);
                // Recording the row under the word lets YetSpellStandardAnswer find it later;
                // placing the same word twice would make Add throw.
                solvedLineMap.Add(answer, lineCharList[i]);
                lineNumber = i + 1;
                break;
            }
        }
        return lineNumber;
    }

    /// <summary>
    /// Animates each letter from its position in posList to its slot over 0.2 seconds, then fills
    /// the slot with the background colour and a white letter. posList must hold at least as many
    /// positions as the answer has letters.
    /// </summary>
    void FlyAnswer(string answer, List<GameObject> charList, List<Vector3> posList)
    {
        // Hint fades are stopped first, so none overwrites the colours the fly-in sets.
        for (int i = 0; i < hintTweenList.Count; i++)
        {
            hintTweenList[i].Kill(false);
        }
        AudioManager.PlaySound(AudioManager.Correct, false);
        for (int i = 0; i < answer.Length; i++)
        {
            // The loop variable is copied because each OnComplete callback would otherwise read
            // the shared i after the loop has ended.
            int index = i;
            Transform wordBoard = charList[index].transform;
            GameObject clone = Instantiate(GoCharIcon);
            Transform cloneTrans = clone.transform;
            // Only the letter's text is visible while it flies.
            cloneTrans.GetComponent<UnityEngine.UI.Image>().enabled = false;
            UnityEngine.UI.Text cloneText = cloneTrans.Find(LookupTable.StringTable.GetString(56984)).GetComponent<UnityEngine.UI.Text>();
            cloneText.text = answer[index].ToString();
            cloneText.color = Utility.UIColor(Palette.White);
            // Parented to the panel without keeping its world position, then placed at the given
            // start position.
            cloneTrans.SetParent(transform, false);
            cloneTrans.position = posList[index];
            cloneTrans.DOKill(false);
            cloneTrans.DOMove(wordBoard.transform.position, 0.2f, false).OnComplete(delegate()
            {
                Destroy(cloneTrans.gameObject);
                UnityEngine.UI.Image emptyImg = wordBoard.Find(LookupTable.StringTable.GetString(63336)).GetComponent<UnityEngine.UI.Image>();
                UnityEngine.UI.Image wrapImg = wordBoard.Find(LookupTable.StringTable.GetString(63316)).GetComponent<UnityEngine.UI.Image>();
                wrapImg.gameObject.SetActive(true);
                wrapImg.color = Utility.StringToColor(bgConfig.Color);
                emptyImg.gameObject.SetActive(false);
                UnityEngine.UI.Text wrapLetter = wordBoard.Find(LookupTable.StringTable.GetString(56984)).GetComponent<UnityEngine.UI.Text>();
                wrapLetter.text = answer[index].ToString();
                wrapLetter.color = Utility.UIColor(Palette.White);
            });
        }
        // Completion is checked right away; LevelComplete waits 0.3 seconds, longer than the
        // 0.2-second flights, before saving.
        if (answerList.Count == dropArea.AnswerList.Count)
        {
            StartCoroutine(LevelComplete());
        }
    }

    /// <summary>
    /// replay is read before SaveLevel adds the id, so it is true only when the level was already
    /// cleared. Coins for extra words are animated only on a first clear: 3 extra words with
    /// ExtraAnswer 10 give 30, and the result is shown from the animation's callback.
    /// </summary>
    IEnumerator LevelComplete()
    {
        yield return new WaitForSeconds(0.3f);

        bool replay = LevelManager.LevelIdList.Contains(levelId.ToLower());
        LevelManager.SaveLevel(levelId.ToLower());
        if (!replay && dropArea.ExtraAnswerList.Count > 0)
        {
            int totalCoins = dropArea.ExtraAnswerList.Count * (int) ConfigManager.GetConstConfig().ExtraAnswer;
            Utility.PlayCoinAnim(totalCoins, btnExtraAnswerList.transform.position, txtCoins.transform.parent.position, delegate()
            {
                StartCoroutine(ShowResult(replay));
            }, false);
        }
        else
        {
            StartCoroutine(ShowResult(replay));
        }
    }

    /// <summary>
    /// Slides the bars 300 units off screen and fades the board over one second, waits that second,
    /// then ends the game and opens the result panel from EndGame's callback.
    /// </summary>
    IEnumerator ShowResult(bool replay)
    {
        yield return new WaitForSeconds(0.5f);

        AudioManager.PlaySound(AudioManager.LevelClear, false);
        HideTopContainer(true);
        HideBottomContainer(true);
        FadeOutBoard();
        yield return new WaitForSeconds(1f);

        PlayerManager.EndGame(0, delegate(GameResult result)
        {
            UIManager.ShowUI(UIInfo.ResultPanel);
            ResultPanel resultPanel = UIManager.Instance.m_currentController.GetComponent<ResultPanel>();
            resultPanel.InitData(levelId.ToLower(), replay);
        });
    }

    /// <summary>
    /// Shows the extra word count reported by the drop area and flies each letter to the
    /// extra-answer button; each landing pulses the button to 1.5 scale and back, 0.2 seconds each
    /// way.
    /// </summary>
    public void GetExtra(int count, string extraAnswer, List<Vector3> posList)
    {
        AudioManager.PlaySound(AudioManager.Star, false);
        txtExtraCount.text = LookupTable.StringTable.GetString(59074) + count.ToString();
        for (int i = 0; i < extraAnswer.Length; i++)
        {
            int index = i;
            Transform wordBoard = btnExtraAnswerList.transform;
            GameObject clone = Instantiate(GoCharIcon);
            Transform cloneTrans = clone.transform;
            cloneTrans.GetComponent<UnityEngine.UI.Image>().enabled = false;
            UnityEngine.UI.Text cloneText = cloneTrans.Find(LookupTable.StringTable.GetString(56984)).GetComponent<UnityEngine.UI.Text>();
            cloneText.text = extraAnswer[index].ToString();
            cloneText.color = Utility.UIColor(Palette.White);
            cloneTrans.SetParent(transform, false);
            cloneTrans.position = posList[index];
            cloneTrans.DOKill(false);
            cloneTrans.DOMove(wordBoard.position, 0.2f, false).OnComplete(delegate()
            { 
                Destroy(cloneTrans.gameObject);
                btnExtraAnswerList.transform.DOScale(new Vector3(1.5f, 1.5f, 1.5f), 0.2f).OnComplete(delegate()
                {
                    btnExtraAnswerList.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
                });
            });
        }
    }

    /// <summary>
    /// Feedback for an answer already on the board. The word must be in solvedLineMap, or the
    /// lookup throws.
    /// </summary>
    public void YetSpellStandardAnswer(string answer)
    {
        List<GameObject> charList = solvedLineMap[answer];
        for (int i = 0; i < charList.Count; i++)
        {
            // Running tweens are killed and rotation reset, so repeated shakes start upright
            // rather than from a mid-shake angle.
            charList[i].transform.DOKill(false);
            charList[i].transform.rotation = Quaternion.identity;
            UnityEngine.UI.Image img = charList[i].transform.Find(LookupTable.StringTable.GetString(63316)).GetComponent<UnityEngine.UI.Image>();
            // Blends the fill halfway to white and back once, since two Yoyo loops play forward
            // and then backward.
            Color color = Color.Lerp(img.color, Utility.UIColor(Palette.White), 0.5f);
            img.DOColor(color, 0.3f).SetLoops(2, LoopType.Yoyo);
            charList[i].transform.DOShakeRotation(0.5f, 30f, 10, 0f);
        }
        AudioManager.PlaySound(AudioManager.Wrong, false);
    }

    /// <summary>
    /// Same shake and sound for a repeated extra word, applied to the extra-answer button.
    /// </summary>
    public void YetSpellExtraAnswer(string answer)
    {
        btnExtraAnswerList.transform.DOKill(false);
        btnExtraAnswerList.transform.rotation = Quaternion.identity;
        btnExtraAnswerList.transform.DOShakeRotation(0.5f, 30f, 10, 0f);
        AudioManager.PlaySound(AudioManager.Wrong, false);
    }

    /// <summary>
    /// One press does one of two things. If a word was fully revealed by earlier hints and is still
    /// unfound, it is solved at no charge and the press ends. Otherwise the first unfound word not
    /// yet fully revealed is charged HintAnswer gold and revealed further; when every unfound word
    /// is already fully revealed, nothing is charged.
    /// </summary>
    void UseHint()
    {
        AudioManager.PlaySound(AudioManager.Hint, false);
        hintIndexList.Clear();
        hintWordList.Clear();

        // Unfilled rows and unfound words are both listed in ascending order, and the i-th of one
        // is paired with the i-th of the other below.
        for (int i = 0; i < lineCharList.Count; i++)
        {
            if (!solvedIndexList.Contains(i))
            {
                hintIndexList.Add(i);
            }
        }

        for (int i = 0; i < answerList.Count; i++)
        {
            if (!dropArea.AnswerList.Contains(answerList[i]))
            {
                hintWordList.Add(answerList[i]);
            }
        }

        bool solved = false;
        foreach (KeyValuePair<string, int> item in fullyHintedMap)
        {
            if (!dropArea.AnswerList.Contains(item.Key))
            {
                SolveHintedAnswer(item.Key, item.Value);
                solved = true;
            }
        }
        // Cleared even for words already found, so each entry is acted on at most once.
        fullyHintedMap.Clear();
        if (solved)
        {
            return;
        }

        for (int i = 0; i < hintWordList.Count; i++)
        {
            if (hintedWordList.Contains(hintWordList[i]))
            {
                continue;
            }

            PlayerInfo playerInfo = PlayerManager.GetPlayerInfo();
            // Gold is taken before the reveal; OnHintBtnClick and OnHintConfirm check that enough
            // is present before calling here.
            playerInfo.gold -= (int) constConfig.HintAnswer;
            PlayerManager.SavePlayerInfo(playerInfo);

            if (currentHintWord != hintWordList[i])
            {
                hintedPrefix = string.Empty;
            }
            currentHintWord = hintWordList[i];
            ShowHintLetters(hintWordList[i], lineCharList[hintIndexList[i]], hintIndexList[i]);

            int lineIndex = hintIndexList[i];
            // Reserves the row for this word so GetAnswer will not fill it with another word of
            // the same length.
            if (!lineAnswerMap.ContainsKey(lineIndex))
            {
                lineAnswerMap.Add(lineIndex, hintWordList[i]);
            }
            return;
        }
    }

    /// <summary>
    /// Extends hintedPrefix to the first position in vowelIndexList that lies beyond it, or to the
    /// whole word at the last such position, then redraws every revealed letter. Example with a
    /// six-letter word whose matching letters are at 1 and 3: the first call reveals two letters;
    /// the second reaches 3, the last entry, so all six are shown and the word is recorded as fully
    /// hinted.
    /// </summary>
    void ShowHintLetters(string word, List<GameObject> charList, int lineIndex)
    {
        // The letters of the word are compared one at a time against these strings to find the
        // reveal steps.
        List<string> vowels = new List<string>();
        vowels.Add(LookupTable.StringTable.GetString(52116));
        vowels.Add(LookupTable.StringTable.GetString(52122));
        vowels.Add(LookupTable.StringTable.GetString(19754));
        vowels.Add(LookupTable.StringTable.GetString(52128));
        vowels.Add(LookupTable.StringTable.GetString(52134));

        List<int> vowelIndexList = new List<int>();
        // If no vowel lies beyond the prefix, nothing is added and the existing prefix is drawn
        // again. A word without any vowel counts its last letter as its only vowel, so it is shown
        // whole.
        int highlightIndex = 0;
        for (int i = 0; i < word.Length; i++)
        {
            if (vowels.Contains(word[i].ToString()))
            {
                vowelIndexList.Add(i);
            }
        }
        if (vowelIndexList.Count == 0)
        {
            vowelIndexList.Add(word.Length - 1);
        }

        for (int i = 0; i < vowelIndexList.Count; i++)
        {
            string prefix = word.Substring(0, vowelIndexList[i] + 1);
            if (prefix.Length > hintedPrefix.Length)
            {
                highlightIndex = vowelIndexList[i];
                if (i == vowelIndexList.Count - 1)
                {
                    hintedPrefix = word;
                    hintedWordList.Add(word);
                    fullyHintedMap[word] = lineIndex;
                }
                else
                {
                    hintedPrefix = prefix;
                }
                break;
            }
        }

        // Revealed slots get a half-transparent fill and a black letter; the slot at
        // highlightIndex starts opaque and fades to the same 0.5 alpha over one second.
        for (int i = 0; i < hintedPrefix.Length; i++)
        {
            Transform slot = charList[i].transform;
            UnityEngine.UI.Image emptyIcon = slot.Find(LookupTable.StringTable.GetString(63336)).GetComponent<UnityEngine.UI.Image>();
            UnityEngine.UI.Image fillIcon = slot.Find(LookupTable.StringTable.GetString(63316)).GetComponent<UnityEngine.UI.Image>();
            fillIcon.gameObject.SetActive(true);
            fillIcon.color = new Color(1f, 1f, 1f, 0.5f);
            emptyIcon.gameObject.SetActive(false);
            // When no letter was added this time, highlightIndex is still 0 and the first slot is
            // the one that fades.
            if (i == highlightIndex)
            {
                fillIcon.color = new Color(1f, 1f, 1f, 1f);
                float alpha = 1f;
                hintTweenList.Add(DOTween.To(delegate() { return alpha; }, delegate(float value) { alpha = value; }, 0.5f, 1f).OnUpdate(delegate()
                {
                    fillIcon.color = new Color(1f, 1f, 1f, alpha);
                }));
            }
            UnityEngine.UI.Text letter = slot.Find(LookupTable.StringTable.GetString(56984)).GetComponent<UnityEngine.UI.Text>();
            letter.text = word[i].ToString();
            letter.color = Utility.UIColor(Palette.Black);
        }
    }

    /// <summary>
    /// Fills a fully hinted row at once, without the fly animation, and adds the word to dropArea's
    /// found list so the completion check and later hints count it. A row already filled is left
    /// alone.
    /// </summary>
    void SolveHintedAnswer(string answer, int lineIndex)
    {
        if (solvedIndexList.Contains(lineIndex))
        {
            return;
        }

        for (int i = 0; i < hintTweenList.Count; i++)
        {
            hintTweenList[i].Kill(false);
        }

        solvedIndexList.Add(lineIndex);
        solvedLineMap.Add(answer, lineCharList[lineIndex]);
        dropArea.AnswerList.Add(answer);
        AudioManager.PlaySound(AudioManager.Correct, false);

        List<GameObject> charList = lineCharList[lineIndex];
        for (int i = 0; i < answer.Length; i++)
        {
            Transform slot = charList[i].transform;
            UnityEngine.UI.Image emptyIcon = slot.Find(LookupTable.StringTable.GetString(63336)).GetComponent<UnityEngine.UI.Image>();
            UnityEngine.UI.Image fillIcon = slot.Find(LookupTable.StringTable.GetString(63316)).GetComponent<UnityEngine.UI.Image>();
            // Stops any tween on the fill image before the final colour is set.
            fillIcon.DOKill(false);
            fillIcon.gameObject.SetActive(true);
            fillIcon.color = Utility.StringToColor(bgConfig.Color);
            emptyIcon.gameObject.SetActive(false);
            UnityEngine.UI.Text letter = slot.Find(LookupTable.StringTable.GetString(56984)).GetComponent<UnityEngine.UI.Text>();
            letter.text = answer[i].ToString();
            letter.color = Utility.UIColor(Palette.White);
        }

        if (answerList.Count == dropArea.AnswerList.Count)
        {
            StartCoroutine(LevelComplete());
        }
    }

    //Get layout based on word count
    int UpdateLayoutState(int wordCount)
    {
        // Up to five words use one column and six to eight use two; for more than eight neither
        // branch runs and layoutState keeps its value from the previous level.
        int columns = 1;
        if (wordCount <= 5)
        {
            columns = 1;
            layoutState = LayoutState.SingleColumn;
        }
        else if (wordCount <= 8)
        {
            columns = 2;
            layoutState = LayoutState.TwoColumns;
        }
        return columns;
    }

    /// <summary>
    /// For one column the cell size comes from the longest word, the last after sorting, so at
    /// least one answer is needed. For two columns the left column takes ceil(n/2) rows and each is
    /// paired with the row beside it. Example with lengths 3,3,4,4,5,5,6 (n = 7, half = 4): pairs
    /// are 3+5, 3+5 and 4+6, and index 3 has no partner, so maxLength is 10.
    /// </summary>
    void UpdateLayoutSize()
    {
        if (layoutState != LayoutState.TwoColumns)
        {
            UpdateCellSize(wordLengthList[wordLengthList.Count - 1]);
            return;
        }

        int half;
        if (wordLengthList.Count % 2 == 0)
        {
            half = wordLengthList.Count / 2;
        }
        else
        {
            half = wordLengthList.Count / 2 + 1;
        }

        int maxLength = 0;
        for (int i = 0; i < half; i++)
        {
            if (i + half >= wordLengthList.Count)
            {
                continue;
            }
            int length = wordLengthList[i] + wordLengthList[i + half];
            if (length > maxLength)
            {
                maxLength = length;
            }
        }

        // If the widest pair fits in maxRowLength cells, cells are sized for it and the columns
        // keep ascending order; otherwise UpdateSplitLayout pairs short words with long ones.
        if (maxLength <= maxRowLength)
        {
            pairedLayout = true;
            UpdateCellSize(maxLength);
            // Column width is letters times cell size plus the gaps between them: a six-letter row
            // with 80-unit cells and spacing 10 is 6*80 + 5*10 = 530.
            leftWidth = wordLengthList[half] * cellSize.x + (wordLengthList[half] - 1) * cellSpacing;
            rightWidth = wordLengthList[wordLengthList.Count - 1] * cellSize.x + (wordLengthList[wordLengthList.Count - 1] - 1) * cellSpacing;
            splitIndex = half;
            float leftHeight = goLeftColumn.GetComponent<RectTransform>().rect.height;
            float rightHeight = goRightColumn.GetComponent<RectTransform>().rect.height;
            Utility.SetRectTransformSize(goLeftColumn.GetComponent<RectTransform>(), new Vector2(leftWidth, leftHeight));
            Utility.SetRectTransformSize(goRightColumn.GetComponent<RectTransform>(), new Vector2(rightWidth, rightHeight));
        }
        else
        {
            UpdateSplitLayout();
        }
    }

    /// <summary>
    /// Pairs row i with row n-1-i, so the shortest words sit beside the longest. With lengths
    /// 3,3,4,4,5,5,6 and half = 4, the sums are 9, 8, 9 and 8 (row 3 pairs with itself), giving
    /// maxLength 9 for the cell size.
    /// </summary>
    void UpdateSplitLayout()
    {
        pairedLayout = false;

        int half;
        if (wordLengthList.Count % 2 != 0)
        {
            half = wordLengthList.Count / 2 + 1;
        }
        else
        {
            half = wordLengthList.Count / 2;
        }

        int maxLength = 0;
        for (int i = 0; i < half; i++)
        {
            int length = wordLengthList[i] + wordLengthList[wordLengthList.Count - 1 - i];
            if (length > maxLength)
            {
                maxLength = length;
            }
        }

        UpdateCellSize(maxLength);
        leftWidth = wordLengthList[half] * cellSize.x + (wordLengthList[half] - 1) * cellSpacing;
        rightWidth = wordLengthList[wordLengthList.Count - 1] * cellSize.x + (wordLengthList[wordLengthList.Count - 1] - 1) * cellSpacing;
        splitIndex = half;
        float leftHeight = goLeftColumn.GetComponent<RectTransform>().rect.height;
        float rightHeight = goRightColumn.GetComponent<RectTransform>().rect.height;
        Utility.SetRectTransformSize(goLeftColumn.GetComponent<RectTransform>(), new Vector2(leftWidth, leftHeight));
        Utility.SetRectTransformSize(goRightColumn.GetComponent<RectTransform>(), new Vector2(rightWidth, rightHeight));
    }

    /// <summary>
    /// Fits rowLength cells, their gaps and a margin of 40 across the board width. Example: width
    /// 1000, rowLength 10 and cellSpacing 10 give (1000 - (90 + 40)) / 10 = 87.
    /// </summary>
    void UpdateCellSize(int rowLength)
    {
        float boardWidth = goSingleColumn.parent.GetComponent<RectTransform>().rect.width;
        float boardHeight = goSingleColumn.parent.GetComponent<RectTransform>().rect.height;
        float size = (boardWidth - ((rowLength - 1) * cellSpacing + 40)) / rowLength;
        // With exactly five words in one column the size comes from the board height instead:
        // height 800 gives (800 - 4*10) / 5 = 152.
        if (layoutState == LayoutState.SingleColumn && wordLengthList.Count == 5)
        {
            size = (boardHeight - (wordLengthList.Count - 1) * 10) / wordLengthList.Count;
        }
        // Cells never exceed 160, the size at which CreateAnswerLine uses font size 99.
        if (size > 160f)
        {
            size = 160f;
        }
        cellSize = new Vector2(size, size);
    }

    /// <summary>
    /// Turns on only the container for the current layout and creates one row per word; in each
    /// case lineCharList ends in the same order as wordLengthList.
    /// </summary>
    void BuildAnswerLines()
    {
        goSingleColumn.gameObject.SetActive(false);
        goTwoColumns.gameObject.SetActive(false);
        goThreeColumns.gameObject.SetActive(false);

        switch (layoutState)
        {
            case LayoutState.SingleColumn:
                goSingleColumn.gameObject.SetActive(true);
                for (int i = 0; i < wordLengthList.Count; i++)
                {
                    CreateAnswerLine(goSingleColumn, wordLengthList[i], LineAlignment.Center, false, false);
                }
                break;
            case LayoutState.TwoColumns:
                goTwoColumns.gameObject.SetActive(true);
                for (int i = 0; i < splitIndex; i++)
                {
                    CreateAnswerLine(goLeftColumn, wordLengthList[i], LineAlignment.Left, false, false);
                }
                // Rows the right column lacks compared with the left: 0 for an even word count and
                // 1 for an odd one. Spacer rows are invisible and keep both columns the same
                // height.
                int spacerCount = splitIndex - (wordLengthList.Count - splitIndex);
                if (pairedLayout)
                {
                    for (int i = splitIndex; i < wordLengthList.Count; i++)
                    {
                        CreateAnswerLine(goRightColumn, wordLengthList[i], LineAlignment.Left, false, false);
                    }
                    for (int i = 0; i < spacerCount; i++)
                    {
                        CreateAnswerLine(goRightColumn, wordLengthList[i], LineAlignment.Left, true, false);
                    }
                }
                else
                {
                    // Right-column rows are created longest first so the longest sits on top, then
                    // appended to lineCharList in reverse so row indexes still follow ascending
                    // length.
                    deferredLineList.Clear();
                    for (int i = wordLengthList.Count - 1; i >= splitIndex; i--)
                    {
                        CreateAnswerLine(goRightColumn, wordLengthList[i], LineAlignment.Right, false, true);
                    }
                    for (int i = deferredLineList.Count - 1; i >= 0; i--)
                    {
                        lineCharList.Add(deferredLineList[i]);
                    }
                    for (int i = 0; i < spacerCount; i++)
                    {
                        CreateAnswerLine(goRightColumn, wordLengthList[i], LineAlignment.Right, true, false);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Creates one row under parent with its grid cell size and alignment. A spacer row gets alpha
    /// 0 and no slots, so length is unused for it and it never enters lineCharList.
    /// </summary>
    void CreateAnswerLine(Transform parent, int length, LineAlignment alignment, bool spacer, bool deferred = false)
    {
        GameObject line = Instantiate(GoLine);
        line.transform.SetParent(parent, false);
        if (spacer)
        {
            line.GetComponent<CanvasGroup>().alpha = 0f;
        }

        GridLayoutGroup grid = line.transform.GetComponent<GridLayoutGroup>();
        grid.cellSize = cellSize;
        switch (alignment)
        {
            case LineAlignment.Left:
                grid.childAlignment = TextAnchor.MiddleLeft;
                break;
            case LineAlignment.Center:
                grid.childAlignment = TextAnchor.MiddleCenter;
                break;
            case LineAlignment.Right:
                grid.childAlignment = TextAnchor.MiddleRight;
                break;
        }

        if (spacer)
        {
            return;
        }

        List<GameObject> charList = new List<GameObject>();
        for (int i = 0; i < length; i++)
        {
            GameObject slot = Instantiate(GoCharSlot);
            slot.transform.SetParent(line.transform, false);
            // Font size scales with the cell: 160 gives 99, and 80 gives 49 after truncation.
            int fontSize = (int)(cellSize.x / 160f * 99f);
            slot.transform.Find(LookupTable.StringTable.GetString(56984)).GetComponent<UnityEngine.UI.Text>().fontSize = fontSize;
            charList.Add(slot);
        }

        // Deferred rows wait in deferredLineList so BuildAnswerLines can set their order in
        // lineCharList.
        if (deferred)
        {
            deferredLineList.Add(charList);
        }
        else
        {
            lineCharList.Add(charList);
        }
    }

    /// <summary>
    /// Sets the top offset of the top container's rect to size, keeping its horizontal offset.
    /// </summary>
    void SetTopContainerSize(float size)
    {
        RectTransform rect = goTop.GetComponent<RectTransform>();
        rect.offsetMax = new Vector2(rect.offsetMax.x, size);
    }

    /// <summary>
    /// Slides the top bar 300 units above its recorded position over one second, or back to that
    /// position when toHide is false.
    /// </summary>
    void HideTopContainer(bool toHide = true)
    {
        if (toHide)
        {
            goTopBar.DOLocalMoveY(topBarPos.y + 300f, 1f, false);
        }
        else
        {
            goTopBar.DOLocalMoveY(topBarPos.y, 1f, false);
        }
    }

    /// <summary>
    /// Mirror of HideTopContainer, moving the bottom bar 300 units down.
    /// </summary>
    void HideBottomContainer(bool toHide = true)
    {
        if (toHide)
        {
            goBottomBar.DOLocalMoveY(bottomBarPos.y - 300f, 1f, false);
        }
        else
        {
            goBottomBar.DOLocalMoveY(bottomBarPos.y, 1f, false);
        }
    }

    /// <summary>
    /// Fades the answer board, the drop area's parent and the board background to invisible over
    /// one second; ResetContainers sets the same three groups back to full alpha at once.
    /// </summary>
    void FadeOutBoard()
    {
        CanvasGroup go_board, go_drop, go_boardbg;

        go_board = goAnswerBoard.GetComponent<UnityEngine.CanvasGroup>();
        go_drop = goDropArea.parent.GetComponent<UnityEngine.CanvasGroup>();
        go_boardbg = goBoardBg.GetComponent<CanvasGroup>();
        go_board.DOFade(0f, 1f);
        go_drop.DOFade(0f, 1f);
        go_boardbg.DOFade(0f, 1f);
    }

    void ResetContainers()
    {
        CanvasGroup go_board, go_drop, go_boardbg;

        go_board = goAnswerBoard.GetComponent<UnityEngine.CanvasGroup>();
        go_drop = goDropArea.parent.GetComponent<UnityEngine.CanvasGroup>();
        go_boardbg = goBoardBg.GetComponent<CanvasGroup>();
        go_board.alpha = 1f;
        go_drop.alpha = 1f;
        go_boardbg.alpha = 1f;
        goBottomBar.localPosition = bottomBarPos;
        goTopBar.localPosition = topBarPos;
    }

    /// <summary>
    /// Shows or hides the help tip; when shown it shakes sideways by 10 units for half a second and
    /// plays a sound.
    /// </summary>
    public void ShowHelpTip(bool show)
    {
        goHelpTip.SetActive(show);
        if (show)
        {
            goHelpTip.transform.DOShakePosition(0.5f, new Vector3(10f, 0f, 0f), 10, 90f, false);
            AudioManager.PlaySound(AudioManager.Popup, false);
        }
    }

    void OnBackBtnClick()
    {
        UIManager.CloseUI(panelInfo, null);
    }

    static void OnShopBtnClick()
    {
        UIManager.ShowUI(UIInfo.ShopPanel);
    }

    /// <summary>
    /// Clears the drop area and asks it to set up the letters again with inLevel true.
    /// </summary>
    void OnRefreshBtnClick()
    {
        goDropArea.GetComponent<DropArea>().Clear();
        AudioManager.PlaySound(AudioManager.Start, false);
        StartCoroutine(SetupLetters(true));
    }

    /// <summary>
    /// Until the player ticks the do-not-show option, stored as a nonzero PlayerPrefs value, a
    /// confirmation popup opens and OnHintConfirm does the gold check. Otherwise the gold check
    /// happens here and UseHint runs directly.
    /// </summary>
    void OnHintBtnClick()
    {
        int hintDoNotShowAgain = PlayerPrefs.GetInt(LookupTable.StringTable.GetString(63356), 0);
        if (hintDoNotShowAgain == 0)
        {
            UIManager.ShowUI(UIInfo.HintCostGoldPopup);
            HintCostGoldPopup popup = UIManager.Instance.m_currentController.GetComponent<HintCostGoldPopup>();
            popup.GetData(StringManager.GetString(LookupTable.StringTable.GetString(63384)), OnHintConfirm, OnHintDoNotShowAgain);
            return;
        }

        PlayerInfo playerInfo = PlayerManager.GetPlayerInfo();
        if (playerInfo.gold < constConfig.HintAnswer)
        {
            UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString(LookupTable.StringTable.GetString(63436)), null, null, ChoosePopupType.Normal);
            return;
        }

        UseHint();
    }

    void OnSnapBtnClick()
    {
        StartCoroutine(SnapshotShare());
    }

    /// <summary>
    /// Stops when RewardAdNotLoadHint returns false, and shows a popup while a countdown is
    /// running. Otherwise it plays the video directly if the do-not-show flag is set, or through a
    /// confirmation popup first.
    /// </summary>
    void OnWatchVideoBtnClick()
    {
        if (!AdManager.RewardAdNotLoadHint())
        {
            return;
        }

        if (!watchVideoReady)
        {
            UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString(LookupTable.StringTable.GetString(50358)), null, null, ChoosePopupType.Normal);
            return;
        }

        int watchVideoDoNotShowAgain = PlayerPrefs.GetInt(LookupTable.StringTable.GetString(63474), 0);
        if (watchVideoDoNotShowAgain != 0)
        {
            StartCoroutine(WatchVideoForCoins());
            return;
        }

        AudioManager.PlaySound(AudioManager.Popup, false);
        UIManager.ShowUI(UIInfo.WatchVideoHintPopup);
        WatchVideoHintPopup popup = UIManager.Instance.m_currentController.GetComponent<WatchVideoHintPopup>();
        popup.GetData(StringManager.GetString(LookupTable.StringTable.GetString(63504)), OnWatchVideoConfirm, OnWatchVideoDoNotShowAgain);
    }

    /// <summary>
    /// On a level already cleared only a popup appears. Otherwise the found extra words are joined
    /// with a separator in yellow, or a gray placeholder is shown when none were found, and the
    /// coin value is count times ExtraAnswer: 4 words at 5 each show 20.
    /// </summary>
    void OnExtraAnswerListBtnClick()
    {
        if (LevelManager.LevelIdList.Contains(levelId.ToLower()))
        {
            UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString(LookupTable.StringTable.GetString(63558)), null, null, ChoosePopupType.Normal);
            return;
        }

        AudioManager.PlaySound(AudioManager.Popup, false);
        UIManager.ShowUI(UIInfo.RewardPopup1);
        RewardPopup1 popup = UIManager.Instance.m_currentController.GetComponent<RewardPopup1>();

        string words = string.Empty;
        for (int i = 0; i < dropArea.ExtraAnswerList.Count; i++)
        {
            if (i == 0)
            {
                words = dropArea.ExtraAnswerList[i];
            }
            else
            {
                words = words + LookupTable.StringTable.GetString(63608) + dropArea.ExtraAnswerList[i];
            }
        }

        string title = StringManager.GetString(LookupTable.StringTable.GetString(63616));
        string content = Utility.ColorText(Palette.Yellow_Text, words);
        if (string.IsNullOrEmpty(words))
        {
            words = StringManager.GetString(LookupTable.StringTable.GetString(63662));
            content = Utility.ColorText(Palette.Gray, words);
        }
        int coins = dropArea.ExtraAnswerList.Count * (int) constConfig.ExtraAnswer;
        popup.GetInfo(title, content, coins, null);
    }

    /// <summary>
    /// Orders by length, shorter first; equal lengths compare as 0.
    /// </summary>
    static int CompareLength(string a, string b)
    {
        if (a.Length > b.Length)
        {
            return 1;
        }
        if (a.Length == b.Length)
        {
            return 0;
        }
        return -1;
    }

    /// <summary>
    /// Gold is checked when the popup is confirmed, not when it was opened.
    /// </summary>
    void OnHintConfirm()
    {
        PlayerInfo playerInfo = PlayerManager.GetPlayerInfo();
        if (playerInfo.gold >= constConfig.HintAnswer)
        {
            UseHint();
        }
        else
        {
            UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString(LookupTable.StringTable.GetString(63436)), null, null, ChoosePopupType.Normal);
        }
    }

    /// <summary>
    /// Stores the popup's checkbox as 1 or 0 under the same key OnHintBtnClick reads.
    /// </summary>
    static void OnHintDoNotShowAgain(bool doNotShowAgain)
    {
        PlayerPrefs.SetInt(LookupTable.StringTable.GetString(63356), doNotShowAgain ? 1 : 0);
    }

    void OnWatchVideoConfirm()
    {
        StartCoroutine(WatchVideoForCoins());
    }

    /// <summary>
    /// Same as OnHintDoNotShowAgain, for the key OnWatchVideoBtnClick reads.
    /// </summary>
    static void OnWatchVideoDoNotShowAgain(bool doNotShowAgain)
    {
        PlayerPrefs.SetInt(LookupTable.StringTable.GetString(63474), doNotShowAgain ? 1 : 0);
    }
}
