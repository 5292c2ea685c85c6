/*
 * Extension methods that add a click-sound listener to a Button or Toggle and return the same
 * control, so the call can be chained after setup.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class GUIExt
{
    /// <summary>
    /// 让按钮拥有默认的播放点击音效的方法
    /// </summary>
    public static Button SetDefaultClickSound(this Button button)
    {
        button.onClick.AddListener(UIManager.PlayDefaultClickSound);
        return button;
    }

    /// <summary>
    /// 让按钮拥有点击后播放对应的声音
    /// </summary>
    public static Button SetClickSound(this Button button, string soundPath)
    {
        // The lambda captures soundPath; each call adds another listener, so calling this twice
        // plays the sound twice.
        button.onClick.AddListener(() => AudioManager.PlaySound(soundPath));
        return button;
    }

    /// <summary>
    /// 让Toggle有默认声音设置
    /// </summary>
    public static Toggle SetDefaultToggleSound(this Toggle toggle)
    {
        toggle.onValueChanged.AddListener(UIManager.PlayDefaultClickSound);
        return toggle;
    }

}
