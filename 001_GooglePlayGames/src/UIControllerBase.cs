using UnityEngine;

/// <summary>
/// Base of every panel and popup controller. UIManager calls Create once after instantiating the
/// view, Show each time the UI opens, Hide each time it closes and UpdateChild every frame while
/// it is shown.
/// </summary>
public class UIControllerBase : MonoBehaviour
{
    /// <summary>
    /// The UIInfo this controller was opened with; set by UIManager when it creates the controller.
    /// </summary>
    public UIInfo panelInfo;

    public virtual void Create()
    {
    }

    public virtual void Show()
    {
    }

    public virtual void Hide()
    {
    }

    public virtual void UpdateChild()
    {
    }
}
