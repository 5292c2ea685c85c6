/*
 * Lets a letter tile be dragged out of its parent DropArea. On drag start, a copy is spawned from
 * a resource prefab under the nearest Canvas, keyed by pointer id. The tile is shrunk and
 * registered as the DropArea's current item, and the layout is recalculated. Both the copy and the
 * tile then follow the pointer. When the drag ends, the copy is destroyed, DropArea.DestroyItem
 * handles the drop, and the tile takes raycasts again after half a second. Tiles marked consonant
 * never move; their disabled background only fades to half while pressed and fades back on release
 * or exit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class DragLetterInArea : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerUpHandler, IPointerExitHandler {
    /// <summary>
    /// One copy per pointer id, so a second finger gets its own entry.
    /// </summary>
    private Dictionary<int, GameObject> activeObj = new Dictionary<int, GameObject>();
    private DropArea dropArea;
    private GameObject replaceObj;
    private CanvasGroup canvasGroup;
    private RectTransform canvas;
    private Coroutine delayCrt;
    private Image itemBack;
    /// <summary>
    /// Kept so ResetColor can stop a running fade before starting the reverse fade.
    /// </summary>
    private Tweener colorTweener;

    public bool consonant = false;

    // Start is called before the first frame update
    void Start() {
        dropArea = transform.parent.GetComponent<DropArea>();
        replaceObj = Resources.Load<GameObject>("FightSystem/JosaObj");
        itemBack = transform.Find("Background_Disable").GetComponent<Image>();
    }

    public void OnBeginDrag(PointerEventData eventData) {
        if (consonant == true) {
            colorTweener = itemBack.DOFade(0.5f, 0.5f);
            return;
        }

        dropArea.IsExit = false;

        var canvas = Utility.FindInParents<Canvas>(gameObject);

        activeObj[eventData.pointerId] = Instantiate(replaceObj);
        activeObj[eventData.pointerId].transform.SetParent(canvas.transform, false);

        var replaceComponent = activeObj[eventData.pointerId].GetComponent<CanvasGroup>();
        replaceComponent.blocksRaycasts = false;

        var comp = activeObj[eventData.pointerId].transform.Find("characterText").GetComponent<Text>();

        comp.text = transform.Find("characterText").GetComponent<Text>().text;

        canvasGroup = transform.GetComponent<CanvasGroup>();
        // Raycasts on the area are turned off during the drag so pointer events reach what lies
        // beneath it.
        dropArea.BlocksRaycasts(false);
        canvasGroup.alpha = 1.0f;

        // The dragged tile is set to a fixed 160 by 160 size.
        var newSize = new Vector2(160, 160);
        var rectTransform = transform.GetComponent<RectTransform>();
        Utility.SetRectTransformSize(rectTransform, newSize);

        dropArea.CurrentItem = gameObject;
        // The coroutine runs on this component, so it stops if this object is destroyed.
        StartCoroutine(dropArea.CalculateLayout(true));

        // Must be set before UpdateLocation, which projects the pointer onto this rectangle.
        this.canvas = canvas.GetComponent<RectTransform>();

        UpdateLocation(eventData);

        transform.GetComponent<CanvasGroup>().blocksRaycasts = false;

        // Cancels a pending Blink from the last drag so raycasts are not turned back on mid-drag.
        if (delayCrt != null) {
            StopCoroutine(delayCrt);
            delayCrt = null;
        }
    }

    public void OnPointerExit(PointerEventData eventData) {
        if(consonant == true) {
            ResetColor();
        }
    }

    #region IDragHandler implementation

    public void OnDrag(PointerEventData eventData) {
        if (consonant == true) {
            return;
        }

        UpdateLocation(eventData);
    }

    #endregion

    #region IEndDragHandler implementation

    public void OnEndDrag(PointerEventData eventData) {
        if (consonant == true) {
            ResetColor();
            return;
        }

        canvasGroup.alpha = 1;
        // Blink restores blocksRaycasts on the tile after 0.5 seconds.
        delayCrt = StartCoroutine(Blink());

        CheckRemoveReplaceObj(eventData);
        dropArea.DestroyItem(eventData);
    }
    #endregion

    private void UpdateLocation(PointerEventData eventData) {
        var position = Vector3.zero;
        // If the pointer cannot be projected onto the canvas plane, both positions stay as they
        // were.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(canvas, eventData.position, eventData.pressEventCamera, out position)) {
            activeObj[eventData.pointerId].transform.position = position;
            transform.position = position;
        }
    }

    private void CheckRemoveReplaceObj(PointerEventData eventData) {
        GameObject replace;
        if (activeObj.ContainsKey(eventData.pointerId))
            replace = activeObj[eventData.pointerId];
        else
            return;

        if (replace != null) {
            Destroy(replace);
        }
    }

    #region IPointerUpHandler implementation

    public void OnPointerUp(PointerEventData eventData) {
        if (consonant == true) {
            ResetColor();
            return;
        }

        // Reads the parent again instead of using the cached field, so it checks where the tile
        // sits now.
        var dropArea = transform.parent.GetComponent<DropArea>();
        if (dropArea == null) { // 지역밖에서 놓을 경우 글자 아이콘 삭제
            Destroy(transform.gameObject);
        }
    }

    #endregion

    private void ResetColor() {
        colorTweener.Kill();
        colorTweener = itemBack.DOFade(0.0f, 0.2f);
    }

    IEnumerator Blink() {
        yield return new WaitForSeconds(0.5f);
        transform.GetComponent<CanvasGroup>().blocksRaycasts = true;
    }

}
