/*
 * Keeps a child scrollbar fully visible while the user drags or the scroll value changes, then
 * fades it to transparent over one second. The drag and value-change handlers kill the group's
 * running tween before restoring alpha, so an old fade cannot hide a fresh reveal.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class ScrollbarFade : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IEventSystemHandler
{
    private Scrollbar m_scroll;
    private CanvasGroup m_group;

    private void Awake()
    {
        this.m_scroll = base.gameObject.GetComponentInChildren<Scrollbar>();
        this.m_group = this.m_scroll.GetComponent<CanvasGroup>();
        this.InitBtn();
    }

    private void InitBtn()
    {
        // Earlier runtime listeners are cleared so this component adds exactly one value-change
        // handler.
        this.m_scroll.onValueChanged.RemoveAllListeners();
        this.m_scroll.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<float>(this.OnScrollValueChanged));
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        this.m_group.DOKill(false);
        this.m_group.alpha = 1f;
    }

    public void OnDrag(PointerEventData eventData)
    {
        this.m_group.DOKill(false);
        this.m_group.alpha = 1f;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // No kill is needed here, because the drag handlers have already stopped any earlier fade.
        this.m_group.DOFade(0f, 1f);
    }

    private void OnScrollValueChanged(float a)
    {
        this.m_group.DOKill(false);
        this.m_group.alpha = 1f;
        // Each value change restarts the full one-second fade from full alpha.
        this.m_group.DOFade(0f, 1f);
    }
}
