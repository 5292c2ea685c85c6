/*
 * Keeps a row of letter tiles that the player rearranges by dragging letters in and out, and
 * checks the spelled word against answer and extra lists. GetVowelless creates one hidden tile per
 * character of a string, then PlayTilesDropIn drops them into place while inputBlocker stops
 * clicks. During a drag, OnPointerEnter adds a hidden TempItem for the dragged DragLetter, and
 * Update moves it with the pointer and picks the nearest slot so the other tiles slide aside.
 * OnDrop and DestroyItem start CheckVowellessWord, which reads the tiles left to right and reports
 * through GamingPanel. CalculateLayout fills PositionPoint, which the drop, snap and intersect
 * code all read, and coroutineVowellessCheckfail keeps at most one word check pending.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DropArea : MonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler
{
    DragLetter LetterHover;
    GameObject ConsonantPrefab;
    GameObject TempItem;
    GameObject LetterPrefab;
    Transform inputBlocker;
    float LetterSpacing = 1;
    /// <summary>
    /// Anchored slot centres within this area, rebuilt by each CalculateLayout call.
    /// </summary>
    List<Vector2> LetterPoint = new List<Vector2>();
    /// <summary>
    /// World positions of the same slots, index for index with LetterPoint, used as tween targets
    /// and for the nearest-slot search.
    /// </summary>
    List<Vector3> PositionPoint = new List<Vector3>();

    Vector2 ItemSize = new Vector2(160, 160);
    bool JustFollow/* 跟随鼠标 */, Dragging;
    /// <summary>
    /// SelectIndex is the slot the dragged tile would take, or -1 before any calculation.
    /// CacheIndex is the slot the switch sound last played for, reset to -1 on enter and exit.
    /// </summary>
    int SelectIndex = -1, CacheIndex;
    List<GameObject> LetterList = new List<GameObject>();
    /// <summary>
    /// answerlist and extralist hold the accepted words; curranswerlist and extraanswerlist collect
    /// the ones found so far in this round.
    /// </summary>
    List<string> answerlist = new List<string>();
    List<string> extralist = new List<string>();
    List<string> curranswerlist = new List<string>();
    List<string> extraanswerlist = new List<string>();
    string CurrentVowelless;
    GamingPanel game;
    Coroutine coroutineVowellessCheckfail;
    NoviceGuide noviceGuide;
    int wrongCount;
    private void Awake()
    {
        game = Utility.FindInParents<GamingPanel>(gameObject);
        noviceGuide = Utility.FindInParents<NoviceGuide>(gameObject);
        inputBlocker = transform.parent.parent.Find("XgVlqLk6OkmZtxcv3cHaEA==");
        ConsonantPrefab = Resources.Load<GameObject>("zfkyE6Y15E+37X8BWTmg6Q==");
        LetterPrefab = Resources.Load<GameObject>("i6h4RWfSIEOPe2Yhmd+8Ag==");
    }
    /// <summary>
    /// With inLevel false the round restarts: the word lists are cleared and refilled entry by
    /// entry, and found answers are forgotten. With inLevel true they are kept, because the caller
    /// passes answerlist and extralist themselves and clearing them would wipe the source.
    /// </summary>
    public void GetVowelless(string vowelless, List<string> word, List<string> extra, bool inLevel = false) {
        wrongCount = 0;
		game.ShowHelpTip(false);
		if (!inLevel) {
            answerlist.Clear();
            extralist.Clear();
            extraanswerlist.Clear();
            curranswerlist.Clear();
            for (int i = 0; i < word.Count; i++)
            {
                answerlist.Add(word[i]);
            }
            for (int i = 0; i < extra.Count; i++)
            {
                extralist.Add(extra[i]);
            }

            AudioManager.PlaySound(AudioManager.Start);
        }
        LetterList.Clear();
        CurrentVowelless = vowelless;
        for (int i = 0; i < vowelless.Length; i++)
        {
            GameObject item = Instantiate(ConsonantPrefab);
            item.GetComponent<DragLetterInArea>().consonant = true;
            item.transform.SetParent(transform,false);
            item.transform.Find("MEM3Z3c4hki8gFYQUHrP/A==").GetComponent<Text>().text = vowelless[i].ToString();
            item.gameObject.SetActive(false);
            LetterList.Add(item);
        }
        // CalculateLayout runs synchronously up to its first yield, so PositionPoint already holds
        // one slot per new tile when the loop below reads it.
        StartCoroutine(CalculateLayout(false));
        for (int i = 0; i < LetterList.Count; i++)
        {
            LetterList[i].transform.position = PositionPoint[i];
        }
        PlayTilesDropIn();
    }
    void PlayTilesDropIn() {
        Vector3 EndPos;
        float y;
        CanvasGroup canvas = inputBlocker.GetComponent<CanvasGroup>();
        canvas.blocksRaycasts = true;
        for (int i = 0; i < LetterList.Count; i++)
        {
            int index = i;
            LetterList[index].gameObject.SetActive(true);
            Transform letter = LetterList[index].transform;
            // The start point is 160 units above the resting row. DOMoveY(...).From() then tweens
            // each tile down from that height to where it already is.
            Vector3 StartPos = letter.TransformPoint(new Vector3(letter.localPosition.x, transform.localPosition.y + 160, transform.localPosition.z));
            y = StartPos.y;
            EndPos = new Vector3(letter.localPosition.x, transform.localPosition.y, transform.localPosition.z);
            Vector3 jumpPos = EndPos;
            // The fall takes 0.2 s plus 0.1 s per index, so tiles land left to right. With 5 tiles
            // the last one falls for 0.6 s, then does the 0.3 s hop.
            LetterList[index].transform.DOMoveY(y, 0.2f + (index * 0.1f)).SetEase(Ease.InSine).From().OnComplete(()=> {
                LetterList[index].transform.DOLocalJump(jumpPos, 30, 1, 0.3f).OnComplete(()=> {
                    // Only the last tile's landing re-enables input through inputBlocker and starts
                    // the guide step. If the tiles arrive out of order, the guide can fire before
                    // the others have landed.
                    if (index != LetterList.Count - 1) return;
                    canvas.blocksRaycasts = false;
                    Transform last = LetterList[index].transform;
                    Vector3 pos = last.localPosition;
                    Vector3 temp = last.TransformPoint(new Vector3(170, -140, pos.z));
                    noviceGuide.GetData(temp,"36");
                });
            });
        }
    }
    void PlayHitAnim()
    {
        int count = 0;
        Transform children = null;
        while (count < transform.childCount)
        {
            // Rotation is reset before shaking so a shake that starts while another is still
            // running begins from upright.
            transform.GetChild(count).rotation = Quaternion.identity;
            children = transform.GetChild(count);
            children.DOShakeRotation(0.5f, 30, 10, 0f);
            count++;
        }
        AudioManager.PlaySound(AudioManager.Wrong);
    }
    void DestroyAllLetters()
    {
        int count = 0;
        // Destroy only takes effect at the end of the frame, so childCount stays the same during
        // the loop and every child is visited.
        while (count < transform.childCount)
        {
            Destroy(transform.GetChild(count).gameObject);
            count++;
        }
    }
    /// <summary>
    /// 销毁该区域所有物体
    /// </summary>
    public void Clear()
    {
        int count = 0;
        while (count < transform.childCount)
        {
            Destroy(transform.GetChild(count).gameObject);
            count++;
        }
        // Stopping the pending check keeps a word check from an earlier drop from acting on the
        // tiles of the next round.
        if (coroutineVowellessCheckfail != null) {
            StopCoroutine(coroutineVowellessCheckfail);
            coroutineVowellessCheckfail = null;
        }
    }
    /// <summary>
    /// 检查区域内拼出的单词
    /// </summary>
    /// <returns></returns>
    IEnumerator CheckVowellessWord()
    {
        string word = string.Empty;
        List<Vector3> pos = new List<Vector3>();
        // Tiles are read in sibling order, which CalculateIntersect keeps equal to their
        // left-to-right slot order. Children without the text node are skipped.
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform trans = transform.GetChild(i).Find("MEM3Z3c4hki8gFYQUHrP/A==");
            if (!trans) continue;
            pos.Add(trans.position);
            word += trans.GetComponent<Text>().text;
        }
        // The untouched starting arrangement is never judged.
        if (word == CurrentVowelless)
            yield break;

        if (!answerlist.Contains(word) && !extralist.Contains(word))
        {
            yield return new WaitForSeconds(2f);
            yield return WaitRelease();
            PlayHitAnim();
            yield return new WaitForSeconds(1f);
            wrongCount++;
            // The comparison is ==, so the help tip appears once, on the exact miss that reaches
            // the configured count, and not on later misses.
            if (wrongCount == ConfigManager.GetConstConfig().WrongCountBeforeHelp)
                game.ShowHelpTip(true);
            yield break;
        }
        if (curranswerlist.Contains(word))
        {
            yield return new WaitForSeconds(1.5f);
            yield return WaitRelease();
            game.YetSpellStandardAnswer(word);
            yield break;
        }
        if (extraanswerlist.Contains(word))
        {
            yield return new WaitForSeconds(1.5f);
            yield return WaitRelease();
            game.YetSpellExtraAnswer(word);
            yield break;
        }

        // New extra words wait 1 s before the tiles are cleared, other new words 0.5 s.
        float waitTime = 0.5f;
        if (extralist.Contains(word))
            waitTime = 1f;
        yield return new WaitForSeconds(waitTime);
        yield return WaitRelease();
        DestroyAllLetters();
        // Waiting for the end of the frame lets the destroyed tiles really leave, so the rebuild
        // below lays out only the new tiles.
        yield return new WaitForEndOfFrame();

        if (answerlist.Contains(word) && !curranswerlist.Contains(word))
        {
            curranswerlist.Add(word);
            int score = game.GetAnswer(word, pos);
            OnScreen.Print("答出的单词是   ", word + "获得积分   " + score + "分");
            string strScore = string.Empty;
            for (int i = 0; i < curranswerlist.Count; i++)
            {
                strScore += "," + curranswerlist[i];
            }
            OnScreen.Print("答对的单词是   ", strScore);
        }
        // The starting tiles are rebuilt only while some standard answer is still unfound. Once
        // all are found, the area stays empty.
        if (answerlist.Count != curranswerlist.Count)
            GetVowelless(CurrentVowelless, answerlist, extralist, true);

        if (extralist.Contains(word))
        {
            extraanswerlist.Add(word);
            game.GetExtra(extraanswerlist.Count, word, pos);
            string response = string.Empty;
            for (int i = 0; i < extraanswerlist.Count; i++)
            {
                response += "," + extraanswerlist[i];
            }
            OnScreen.Print("答出的额外单词是   ", response);
        }
    }
    /// <summary>
    /// 如果仍在按下则等待松开
    /// </summary>
    IEnumerator WaitRelease()
    {
        // If a finger or the left mouse button is still down, the check waits for release so its
        // result does not land in the middle of a drag.
        if (Input.touchCount != 0 || Input.GetMouseButton(0))
        {
            yield return StartCoroutine(WaitMouseUp());
        }
        else
        {
            yield return null;
        }
    }
    IEnumerator WaitMouseUp()
    {
        // Polls every 0.3 s, so a release is noticed up to 0.3 s late, plus one frame.
        while (Input.touchCount > 1 || Input.GetMouseButton(0))
        {
            yield return new WaitForSeconds(0.3f);
        }
        yield return new WaitForEndOfFrame();
    }
    public void PlayTone()
    {
        int tone = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform trans = transform.GetChild(i).Find("MEM3Z3c4hki8gFYQUHrP/A==");
            if (trans)
            {
                Text text = trans.GetComponent<Text>();
                // Counts tiles whose text holds an uppercase A, E, I, O or U. The count is clamped
                // to 1..7, so no vowels gives sound 1 and nine vowels gives sound 7.
                if (text.text.IndexOfAny(new char[] { 'A', 'E', 'I', 'O', 'U' }) >= 0)
                {
                    tone++;
                }
            }
        }
        tone = Mathf.Clamp(tone, 1, 7);
        AudioManager.PlaySound(string.Format(ConfigManager.GetConstConfig().AKLetterNameFormatString, tone));
    }
    /// <summary>
    /// 最长单词的长度
    /// </summary>
    int MaxWordLength()
    {
        // Reads only the last entry of each list, so the result is the longest length only when
        // each list ends with its longest word. If answerlist is empty it returns 0, which makes
        // OnPointerEnter refuse every new tile.
        if (answerlist.Count > 0)
        {
            int listcount;
            int extracount;
            if (extralist.Count > 0)
            {
                listcount = answerlist[answerlist.Count - 1].Length;
                extracount = extralist[extralist.Count - 1].Length;
            }
            else {
                return answerlist[answerlist.Count - 1].Length;
            }

            return Mathf.Max(listcount, extracount);
        }
        return 0;
    }
    /// <summary>
    /// 获取局部坐标
    /// </summary>
    /// <returns></returns>
    public IEnumerator CalculateLayout(bool open = true)
    {
        LetterPoint.Clear();
        PositionPoint.Clear();
        RectTransform parentRect = transform.GetComponent<RectTransform>();
        Vector2 anchorPos = parentRect.anchoredPosition;
        float parentWidth = parentRect.rect.width;
        // The count includes TempItem while it is parented here, so the dragged tile gets its own
        // slot.
        int count = transform.childCount;

        // Example: width 800, 4 children, spacing 1, offsetMax.x 0 gives 800 − 3 = 797 usable,
        // 199.25 per tile, clamped to 160. The row is then 643 wide, starts at 78.5, and the first
        // centre sits at 158.5 with a step of 161.
        float usableWidth = parentWidth - (LetterSpacing * count - 1) - parentRect.offsetMax.x * 2f;
        float childWidth = usableWidth / count;
        if (childWidth > 160)
        {
            childWidth = 160;
        }
        ItemSize = new Vector2(childWidth, 160);

        float totalWidth = childWidth * count + LetterSpacing * (count - 1);
        float left = (parentWidth - totalWidth) / 2f;
        float LetterCenterX = left + childWidth / 2;
        for (int i = 0; i < count; i++)
        {
            Utility.SetRectTransformSize(transform.GetChild(i).GetComponent<RectTransform>(), ItemSize);
            LetterPoint.Add(new Vector2(LetterCenterX + (childWidth + LetterSpacing) * i, anchorPos.y));
            // A throwaway LetterPrefab is placed at each anchored slot only to read back its world
            // position, then destroyed.
            GameObject go = Instantiate(LetterPrefab);
            go.transform.SetParent(transform, false);
            Utility.SetRectTransformSize(go.GetComponent<RectTransform>(), ItemSize);
            go.transform.GetComponent<RectTransform>().anchoredPosition = LetterPoint[i];
            PositionPoint.Add(go.transform.position);
            Destroy(go);
        }
        yield return new WaitForEndOfFrame();
        // Dragging is switched on only after the frame ends, so Update does not use the slots
        // until the layout has settled.
        if (open)
        {
            Dragging = true;
        }
    }
    /// <summary>
    /// 获取当前点击位置 大概位置
    /// </summary>
    /// <returns></returns>
    int CalculateIntersect()
    {
        Vector3 pos = TempItem.transform.position;
        int rtn = -1;
        for (int i = 0; i < PositionPoint.Count; i++)
        {
            // Takes the first slot right of the pointer and chooses it or its left neighbour,
            // whichever is nearer. Example with slot x 100, 200, 300: x 180 picks slot 1 (20 <
            // 80), and x 350 finds no slot, so it falls back to the last one.
            if (pos.x < PositionPoint[i].x)
            {
                if (i <= 0)
                    rtn = i;
                else if (PositionPoint[i].x - pos.x < pos.x - PositionPoint[i - 1].x)
                    rtn = i;
                else
                    rtn = i - 1;
                break;
            }
        }
        if (rtn == -1)
            rtn = PositionPoint.Count - 1;
        if (TempItem != null)
            TempItem.transform.SetSiblingIndex(rtn);
        SelectIndex = rtn;
        return rtn;
    }
    public void BlocksRaycasts(bool blocksRaycasts)
    {
        foreach (Transform child in transform)
        {
            CanvasGroup canvasGroup = child.GetComponent<CanvasGroup>();
            if (!canvasGroup) continue;
            canvasGroup.blocksRaycasts = blocksRaycasts;
        }
    }
    void ContactTempLetterAnimation(bool skipSelected = true)
    {
        int count = 0;
        while (count < transform.childCount)
        {
            int index = count;
            count++;
            // The switch sound plays once each time the chosen slot changes during a drag.
            if (CacheIndex != SelectIndex && TempItem != null)
            {
                CacheIndex = SelectIndex;
                AudioManager.PlaySound(AudioManager.Switch);
            }
            // The dragged tile follows the pointer, so it is not tweened to its slot. Children
            // beyond the known slots are also skipped.
            if (skipSelected && index == SelectIndex && TempItem != null)
            {
                continue;
            }
            Transform children = transform.GetChild(index);
            if (PositionPoint.Count <= index)
            {
                continue;
            }
            Vector3 pos = PositionPoint[index];
            // Killing running tweens first stops drop-in hops or shakes from pulling against the
            // slide.
            children.DOKill(false);
            children.rotation = Quaternion.identity;
            children.DOMove(pos, 0.2f);
        }
    }
    /// <summary>
    /// 主体功能 更新跟随鼠标与位置调整
    /// </summary>
    void Update()
    {
        if (Dragging && TempItem != null)
        {
            // The slot is chosen before the other tiles are moved, so they open a gap where the
            // dragged tile will land.
            CalculateIntersect();
            ContactTempLetterAnimation();
        }
        if (JustFollow && TempItem != null)
        {
            TempItem.transform.position = Utility.ScreenToUIWorldPoint(Input.mousePosition);
        }
    }
    /// <summary>
    /// 外部设置代表目前鼠标跟随格子
    /// </summary>
    public GameObject CurrentItem
    {
        set { TempItem = value; }
        get { return TempItem; }
    }
    /// <summary>
    /// 外部设置移动鼠标触发
    /// </summary>
    bool PosExit;
    public bool IsExit
    {
        get { return PosExit; }
        set { PosExit = value; }
    }
    public List<string> AnswerList { get { return curranswerlist; } }
    /// <summary>
    /// 放下物体回调
    /// </summary>
    /// <param name="eventData"></param>
    public void OnDrop(PointerEventData eventData)
    {
        JustFollow = false;
        Dragging = false;
        if (TempItem != null)
        {
            GameObject dropItem = TempItem;
            dropItem.gameObject.SetActive(true);
            // The dropped tile takes the size from the most recent layout before it snaps into its
            // slot.
            Utility.SetRectTransformSize(TempItem.GetComponent<RectTransform>(), ItemSize);
            int index = SelectIndex;
            if (index >= 0 && PositionPoint.Count > index)
            {
                dropItem.transform.DOMove(PositionPoint[index], 0.2f).OnComplete(ItemDropped);
            }
            else
            {
                // With no valid slot the tile is thrown away instead of being placed.
                Destroy(dropItem);
                TempItem = null;
            }
        }
        if (coroutineVowellessCheckfail != null) {
            StopCoroutine(coroutineVowellessCheckfail);
            coroutineVowellessCheckfail = null;
        }
        // Any check still pending from an earlier drop is replaced, so only the latest arrangement
        // is judged.
        coroutineVowellessCheckfail = StartCoroutine(CheckVowellessWord());
    }
    /// <summary>
    /// 拖动物体进入该区域
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerEnter(PointerEventData eventData)
    {
        GameObject target = eventData.pointerDrag;
        if (target == null) return;
        CacheIndex = -1;
        PosExit = false;
        if (CurrentItem)
        {
            // A tile that left the area and came back is returned to this area and laid out again.
            TempItem.transform.SetParent(transform, false);
            StartCoroutine(CalculateLayout());
        }
        // When the tiles already number at least the length of the longest word, no new tile is
        // made. For example, a longest word of 6 letters with 6 tiles rejects the drag.
        if (MaxWordLength() <= transform.childCount) return;
        ItemEnter(eventData);
    }
    /// <summary>
    /// 拖动物体离开该区域
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerExit(PointerEventData eventData)
    {
        if (eventData.pointerDrag == null) return;
        PosExit = true;
        CacheIndex = -1;
        if (!CurrentItem) return;
        // Moving TempItem under the Canvas takes it out of this area's children, so the layout and
        // word reading ignore it while it is outside.
        TempItem.transform.SetParent(Utility.FindInParents<Canvas>(gameObject).transform, false);
        StartCoroutine(SetPosIsExitExceptPointEnter());
    }
    void ItemEnter(PointerEventData eventData)
    {
        LetterHover = eventData.pointerDrag.GetComponent<DragLetter>();
        // Only one TempItem exists at a time. Re-entering with a tile already made does not make
        // another.
        if (LetterHover == null || CurrentItem)
        {
            return;
        }
        LetterHover.IsPlayAnim = false;
        TempItem = Instantiate(ConsonantPrefab);
        TempItem.transform.SetParent(transform, false);
        TempItem.transform.Find("MEM3Z3c4hki8gFYQUHrP/A==").GetComponent<Text>().text = LetterHover.Letter;
        TempItem.transform.position = Utility.ScreenToUIWorldPoint(Input.mousePosition);
        // The tile stays hidden until OnDrop shows it. Until then Update only moves it with the
        // pointer.
        TempItem.gameObject.SetActive(false);
        StartCoroutine(CalculateLayout());
        JustFollow = true;
    }

    IEnumerator SetPosIsExitExceptPointEnter()
    {
        Dragging = false;
        yield return new WaitForEndOfFrame();
        // The layout is rebuilt without switching Dragging back on, and the remaining tiles slide
        // to close the gap, with the dragged slot included this time.
        StartCoroutine(CalculateLayout(false));
        yield return new WaitForEndOfFrame();
        ContactTempLetterAnimation(false);
    }
    public bool IsFollowMouse
    {
        set { JustFollow = value; }
    }
    public bool IsMove
    {
        set { Dragging = value; }
    }
    public List<string> ExtraAnswerList { get { return extraanswerlist; } }
    public void DestroyItem(PointerEventData eventData)
    {
        // Only acts when the pointer last left the area, so a release inside the area is handled
        // by OnDrop.
        if (!PosExit) return;
        GameObject dragItem = eventData.pointerDrag;
        if (dragItem == null) return;
        if (TempItem != null)
        {
            CanvasGroup canvas = TempItem.GetComponent<CanvasGroup>();
            RectTransform rect = TempItem.GetComponent<RectTransform>();
            AudioManager.PlaySound(AudioManager.Throw);
            int size = 160;
            // Over 0.3 s the tile shrinks from 160 to 80, as whole numbers because the tweened
            // value is an int, and fades to zero alpha at the same time.
            DOTween.To(() => size, x => size = x, 80, 0.3f).OnUpdate(()=> {
                Utility.SetRectTransformSize(rect, new Vector2(size, size));
            });
            float canvasValue=1;
            DOTween.To(() => { return canvasValue; }, x => canvasValue = x, 0, 0.3f).OnUpdate(() =>
            {
                canvas.alpha = canvasValue;
            }).OnComplete(()=> {
                Destroy(TempItem);
                StartCoroutine(AfterDestroyItem());
            });
        }
    }
    IEnumerator AfterDestroyItem() {
        yield return new WaitForEndOfFrame();
        Dragging = false;
        // With the thrown tile gone, the remaining word is checked again, and input on the tiles
        // comes back 0.3 s later.
        if (coroutineVowellessCheckfail != null) {
            StopCoroutine(coroutineVowellessCheckfail);
            coroutineVowellessCheckfail = null;
        }
        coroutineVowellessCheckfail = StartCoroutine(CheckVowellessWord());
        yield return new WaitForSeconds(0.3f);
        BlocksRaycasts(true);
    }
    void ItemDropped()
    {
        // Clearing TempItem stops Update from repositioning it, and the full snap then includes
        // the dropped tile.
        TempItem = null;
        ContactTempLetterAnimation(false);
        BlocksRaycasts(true);
    }
}
