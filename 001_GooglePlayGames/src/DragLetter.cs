/*
 * Shows a draggable copy of a letter tile that follows the pointer, then shrinks and fades it or
 * drops it at once when the drag ends. OnBeginDrag spawns the copy under the enclosing Canvas and
 * labels it with this tile's letter. OnDrag moves the copy, and OnEndDrag removes it before
 * handing the event to the panel's DropArea. The copy is kept per pointer id, and canPlayAnim and
 * da.IsExit together choose how it is removed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using DG.Tweening;
using System.Collections;

public class DragLetter : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerUpHandler, IPointerDownHandler
{
    private GameObject dragCopyPrefab;
    /// <summary>
    /// One copy per pointer id, so several touches can each drag their own copy; a later drag with
    /// the same id overwrites the entry.
    /// </summary>
    private Dictionary<int, GameObject> dragCopies = new Dictionary<int, GameObject>();
    private string letter;
    private GamingPanel gp;
    private DropArea da;
    private bool canPlayAnim; //是否可以播放动画
    private Transform impAnim;
    private CanvasGroup group;
    private Coroutine animCoroutine;

    void Awake()
    {
        dragCopyPrefab = Resources.Load<GameObject>("CS/Prefab/ImportantPlayAnim");
        // The letter is read once here, so later edits to the child text are not seen by Letter or
        // the copies.
        letter = transform.Find("Letter").GetComponent<Text>().text;

        gp = Utility.FindInParents<GamingPanel>(gameObject);
        // Takes the first DropArea found under the GamingPanel that encloses this tile.
        da = gp.transform.GetComponentInChildren<DropArea>();

        //父物体皆为Grid布局组
        impAnim = transform.parent.transform.Find("ImportantPlayAnim");
        group = impAnim.GetComponent<CanvasGroup>();

        if (null != animCoroutine)
        {
            StopCoroutine(animCoroutine);
        }
        animCoroutine = null;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        Canvas canvas = Utility.FindInParents<Canvas>(gameObject);
        // Created fresh on every drag start.
        dragCopies[eventData.pointerId] = GameObject.Instantiate(dragCopyPrefab);
        // Passing false keeps the prefab's local layout instead of its world position.
        dragCopies[eventData.pointerId].transform.SetParent(canvas.transform, false);
        dragCopies[eventData.pointerId].transform.Find("Letter").GetComponent<Text>().text = letter;
        SetDraggedObjPos(eventData);
        // Both flags are reset for each drag, so the end animation plays unless IsPlayAnim sets it
        // false during the drag.
        da.IsExit = false;
        canPlayAnim = true;
    }

    public void OnDrag(PointerEventData eventData)
    {
        SetDraggedObjPos(eventData);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        ResetDragLetter(eventData);
        da.DestroyItem(eventData);
    }

    public void OnPointerUp(PointerEventData eventData)
    {

    }

    void SetDraggedObjPos(PointerEventData eventData)
    {
        Vector3 globalMousePos;
        // Maps the screen point onto the plane of the grandparent's rect; if the mapping fails,
        // the copy stays where it was.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(transform.parent.parent.GetComponent<RectTransform>(), eventData.position, eventData.pressEventCamera, out globalMousePos))
        {
            dragCopies[eventData.pointerId].transform.position = globalMousePos;
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {

    }

    //被拖拽的字母的动画 由拖拽、飞点匹配两者得出
    void ResetDragLetter(PointerEventData eventData)
    {
        // Skips the step when this pointer has no copy or its copy has already been destroyed.
        if (dragCopies.ContainsKey(eventData.pointerId) && dragCopies[eventData.pointerId] != null)
        {
            GameObject go = dragCopies[eventData.pointerId];
            // The animation runs if either flag is true; for example, with IsExit false and
            // IsPlayAnim set false, the copy is destroyed at once.
            if (da.IsExit || canPlayAnim)
            {
                CanvasGroup canvas = go.GetComponent<CanvasGroup>();
                RectTransform rect = go.GetComponent<RectTransform>();
                int size = 160;
                // Tweens the size from 160 to 80 over 0.3 s and applies it to the rect on each
                // update.
                DOTween.To(() => size, x => size = x, 80, 0.3f).OnUpdate(() => Utility.SetRectTransformSize(rect, new Vector2(size, size)));

                float canvasValue = 1f;
                // The fade also lasts 0.3 s, so the copy is destroyed only after both tweens have
                // finished.
                DOTween.To(() => canvasValue, x => canvasValue = x, 0f, 0.3f).OnUpdate(() => canvas.alpha = canvasValue).OnComplete(() => {
                    Destroy(go);
                    animCoroutine = StartCoroutine(GoWithAnim());
                });
            }
            else
            {
                Destroy(go);
                animCoroutine = StartCoroutine(GoWithAnim());
            }
        }
    }

    IEnumerator GoWithAnim()
    {
        yield return new WaitForSeconds(0.3f);
    }

    /// <summary>
    /// Write-only, so other code can switch the end animation off during a drag.
    /// </summary>
    public bool IsPlayAnim
    {
        set
        {
            canPlayAnim = value;
        }
    }

    public string Letter
    {
        get
        {
            return letter;
        }
    }

    /// <summary>
    /// Only the five vowels have sounds; any other string plays nothing.
    /// </summary>
    void PlayLetterSound(string wordStr)
    {
        switch (wordStr)
        {
            case "A":
                AudioManager.PlaySound(AudioManager.A);
                break;
            case "E":
                AudioManager.PlaySound(AudioManager.E);
                break;
            case "I":
                AudioManager.PlaySound(AudioManager.I);
                break;
            case "O":
                AudioManager.PlaySound(AudioManager.O);
                break;
            case "U":
                AudioManager.PlaySound(AudioManager.U);
                break;
            default: break;
        }
    }
}
