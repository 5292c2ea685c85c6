/// <summary>
/// The kinds of popup UIManager.ShowPopup opens.
/// </summary>
public enum PopupType
{
    HintPopup,
    ChoosePopup,
    ErrorPopup,
    ConditionIndirect
}
