/// <summary>
/// The button style of a ChoosePopup (see ChoosePopup.GetInfo).
/// </summary>
public enum ChoosePopupType
{
    Normal,
    Share,
    Rate,
    Buy
}
