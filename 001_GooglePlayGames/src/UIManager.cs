using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens and closes the panels and popups. A view is instantiated under the Canvas the first time
/// it is shown and kept (deactivated) when it closes. Shown UIs form a stack: the last shown one
/// is the current controller, and closing it makes the one below current again.
/// </summary>
public class UIManager : MonoBehaviour
{
    public static UIManager Instance;

    /// <summary>
    /// Not a notched screen: panels keep their layout.
    /// </summary>
    public static readonly bool IsBangScreen = false;

    /// <summary>
    /// Set before the UIManager exists (GameMain), so kept statically.
    /// </summary>
    private static Dictionary<DefaultSound, string> s_defaultSounds = new Dictionary<DefaultSound, string>();

    /// <summary>
    /// The top-most shown controller; ShowUI sets it before it returns.
    /// </summary>
    public UIControllerBase m_currentController;

    /// <summary>
    /// Every controller created so far, shown or not.
    /// </summary>
    private Dictionary<UIInfo, UIControllerBase> m_controllers = new Dictionary<UIInfo, UIControllerBase>();
    /// <summary>
    /// The shown controllers, bottom first.
    /// </summary>
    private List<UIControllerBase> m_shown = new List<UIControllerBase>();

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        // A copy, because an UpdateChild may open or close a UI.
        UIControllerBase[] shown = m_shown.ToArray();
        for (int i = 0; i < shown.Length; i++)
        {
            if (m_shown.Contains(shown[i]))
            {
                shown[i].UpdateChild();
            }
        }
    }

    public static void SetDefaultSound(DefaultSound kind, string resourcePath)
    {
        s_defaultSounds[kind] = resourcePath;
    }

    public static void PlayDefaultClickSound()
    {
        PlayDefaultSound(DefaultSound.Click);
    }

    /// <summary>
    /// The Toggle.onValueChanged form; plays on both on and off.
    /// </summary>
    public static void PlayDefaultClickSound(bool isOn)
    {
        PlayDefaultSound(DefaultSound.Toggle);
    }

    private static void PlayDefaultSound(DefaultSound kind)
    {
        string path;
        if (s_defaultSounds.TryGetValue(kind, out path))
        {
            AudioManager.PlaySound(path);
        }
    }

    /// <summary>
    /// Opens the UI at once and makes it the current controller. Create runs the first time, Show
    /// each time it opens. Showing a UI that is already open only brings it to the top.
    /// </summary>
    public static void ShowUI(UIInfo info)
    {
        Instance.Open(info);
    }

    /// <summary>
    /// Hides the UI and makes the UI below it current again; nothing happens when it is not open.
    /// </summary>
    public static void CloseUI(UIInfo info, Action onClosed = null)
    {
        Instance.Close(info, onClosed);
    }

    /// <summary>
    /// The controller of a UI that has been shown at least once, else null.
    /// </summary>
    public static UIControllerBase GetController(UIInfo info)
    {
        UIControllerBase controller;
        Instance.m_controllers.TryGetValue(info, out controller);
        return controller;
    }

    public static void ShowPopup(PopupType type, string text, Action sure = null, Action cancel = null, ChoosePopupType chooseType = ChoosePopupType.Normal)
    {
        PlayDefaultSound(DefaultSound.Popup);
        switch (type)
        {
            case PopupType.HintPopup:
                GameObject.Find("Canvas").GetComponentInChildren<HintPopup>().Hint(text);
                break;
            case PopupType.ErrorPopup:
                ShowUI(UIInfo.ErrorPopup);
                ((ErrorPopup)GetController(UIInfo.ErrorPopup)).GetInfo(text, sure);
                break;
            case PopupType.ChoosePopup:
            case PopupType.ConditionIndirect:
                // A condition prompt is a choose popup whose confirm runs the action.
                ShowUI(UIInfo.ChoosePopup);
                ((ChoosePopup)GetController(UIInfo.ChoosePopup)).GetInfo(text, sure, cancel, chooseType);
                break;
        }
    }

    private void Open(UIInfo info)
    {
        Transform canvas = GameObject.Find("Canvas").transform;
        UIControllerBase controller;
        if (!m_controllers.TryGetValue(info, out controller) || controller == null)
        {
            GameObject go = Instantiate(Resources.Load<GameObject>(info.Path), canvas);
            // Named after its view (not "X(Clone)") so its path under the Canvas is plain.
            go.name = info.Path.Substring(info.Path.LastIndexOf('/') + 1);
            controller = go.GetComponent<UIControllerBase>();
            if (controller == null && info.ControllerType == typeof(UIControllerBase))
            {
                controller = go.AddComponent<UIControllerBase>();
            }
            controller.panelInfo = info;
            m_controllers[info] = controller;
            controller.Create();
        }

        bool wasOpen = m_shown.Remove(controller);
        m_shown.Add(controller);
        controller.gameObject.SetActive(true);
        PlaceOnTop(canvas, controller.transform);
        m_currentController = controller;
        if (!wasOpen)
        {
            controller.Show();
        }
    }

    private void Close(UIInfo info, Action onClosed)
    {
        UIControllerBase controller;
        if (!m_controllers.TryGetValue(info, out controller) || !m_shown.Contains(controller))
        {
            return;
        }
        m_shown.Remove(controller);
        m_currentController = m_shown.Count > 0 ? m_shown[m_shown.Count - 1] : null;
        controller.Hide();
        controller.gameObject.SetActive(false);
        if (onClosed != null)
        {
            onClosed();
        }
    }

    /// <summary>
    /// Puts the UI last among the Canvas children, below the toast layer and the debug overlay.
    /// </summary>
    private static void PlaceOnTop(Transform canvas, Transform ui)
    {
        ui.SetSiblingIndex(canvas.childCount - 1);
        Transform tips = canvas.Find("Tips");
        if (tips != null)
        {
            tips.SetSiblingIndex(canvas.childCount - 1);
        }
        Transform debug = canvas.Find("Debug");
        if (debug != null)
        {
            debug.SetSiblingIndex(canvas.childCount - 1);
        }
    }
}
