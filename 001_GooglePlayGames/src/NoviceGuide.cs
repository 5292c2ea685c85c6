/*
 * Plays a scripted first-level demonstration in which a box carrying a vowel glides from its
 * option to a target position and is dropped on the drop area. GetCurrentLevel arms the demo only
 * on level 0 when the string MissionManager returns for that level is absent from
 * LevelManager.LevelIdList. GetData then starts it once. ReadyToStart shows a hint, spawns a copy
 * of the option and tweens the box, and FinalDrag completes the drop and shows a second hint.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngineExt;

public class NoviceGuide : MonoBehaviour
{
    private Sprite _complete, _default;
    private Image _targetImg;
    private DropArea _drop;
    private GamingPanel _game;
    private Transform _options;
    private Transform _target;
    private Transform _parent;
    /// <summary>
    /// Keys are the Answer texts of the first five option children. A duplicate text overwrites the
    /// earlier entry, and GetData needs _vowel to be one of these keys.
    /// </summary>
    private Dictionary<string, Transform> _optionsDir = new Dictionary<string, Transform>();
    private Vector3 _targetPos;
    private string _vowel;
    private GameObject _fakeItem;
    private bool _isShow = false;

    private void Awake()
    {
        _default = AtlasManager.LoadSprite("box");
        _complete = AtlasManager.LoadSprite("cdbox");
        _target = transform.Find("TargetItem");
        _targetImg = _target.Find("TargetImg/Item").GetComponent<Image>();
        _parent = _target.Find("TargetImg");
        _drop = GetComponentInChildren<DropArea>();
        _fakeItem = Resources.Load<GameObject>("Prefabs/USF_HUD_ VOD_OPTIONS");
        _options = transform.Find("Option");
        for (int i = 0; i < _options.childCount; i++)
        {
            // Only children 0 to 4 are indexed; any later child under Option is ignored.
            if (i < 5)
            {
                string vowel = _options.GetChild(i).Find("Answer").GetComponent<Text>().text;
                _optionsDir[vowel] = _options.GetChild(i);
            }
        }
    }

    public void GetCurrentLevel(int level)
    {
        string vowelless = MissionManager.GetVowelless(level);
        if (level == 0 && !LevelManager.LevelIdList.Contains(vowelless))
        {
            _target.gameObject.SetActive(true);
            _isShow = true;
        }
        else
        {
            _isShow = false;
        }
    }

    public void GetData(Vector3 targetPos, string vowel)
    {
        if (!_isShow)
        {
            return;
        }
        // Clearing the flag before anything else makes later calls return early, so the demo plays
        // at most once per arming.
        _isShow = false;
        _targetPos = targetPos;
        _vowel = vowel;
        _targetImg.gameObject.SetActive(true);
        _targetImg.overrideSprite = _default;
        // Starts the box at (30, -50) in the chosen option's local space, placing it over that
        // option.
        _targetImg.transform.position = _optionsDir[_vowel].TransformPoint(new Vector3(30, -50, 0));
        StartCoroutine(ReadyToStart());
    }

    private IEnumerator ReadyToStart()
    {
        UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString("GUIDE_HINT"), null, null, ChoosePopupType.Normal);
        yield return new WaitForSeconds(1);
        GameObject item = Instantiate(_fakeItem);
        item.transform.SetParent(_parent, false);
        item.transform.Find("Answer").GetComponent<Text>().text = _vowel;
        _targetImg.overrideSprite = _complete;
        // The copy sits at (-30, 50) in the box's local space. OnUpdate reapplies this each frame,
        // so the copy rides along as the box moves to _targetPos over one second.
        item.transform.position = _targetImg.transform.TransformPoint(new Vector3(-30, 50, 0));
        Tweener tweener = _targetImg.transform.DOMove(_targetPos, 1).SetEase(Ease.Linear);
        tweener.OnUpdate(() =>
        {
            item.transform.position = _targetImg.transform.TransformPoint(new Vector3(-30, 50, 0));
        });
        tweener.OnComplete(() =>
        {
            // A synthetic pointer event names the real option as pointerDrag before OnPointerEnter
            // is called. IsFollowMouse is then turned off and CurrentItem is placed where the box
            // ended.
            PointerEventData pointData = new PointerEventData(EventSystem.current);
            pointData.pointerDrag = _optionsDir[_vowel].gameObject;
            _drop.OnPointerEnter(pointData);
            _drop.IsFollowMouse = false;
            _drop.CurrentItem.transform.position = _targetImg.transform.position;
            StartCoroutine(FinalDrag(pointData, item));
        });
    }

    private IEnumerator FinalDrag(PointerEventData data, GameObject item)
    {
        yield return new WaitForSeconds(0.5f);
        // The copy is removed and the box sprite reset before OnDrop. Half a second later the
        // guide hides, and after another half second the second hint appears.
        Destroy(item);
        _targetImg.overrideSprite = _default;
        _drop.OnDrop(data);
        yield return new WaitForSeconds(0.5f);
        _target.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        UIManager.ShowPopup(PopupType.HintPopup, StringManager.GetString("FIRST_TIME_WRONG"), null, null, ChoosePopupType.Normal);
    }

    private void Update()
    {
    }
}
