/// <summary>
/// The default UI sounds set with UIManager.SetDefaultSound.
/// </summary>
public enum DefaultSound
{
    Click,
    Toggle,
    Popup
}
