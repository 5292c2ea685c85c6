/// <summary>
/// The game's named UI colours; Utility.UIColor and Utility.ColorText turn them into colours.
/// </summary>
public enum Palette
{
    White,
    Black,
    Gray,
    Lightblue,
    LevelBg_Yellow,
    LevelPlayBg_Blue,
    Yellow_Text,
    Yellow_Common,
    DarkRad_Battle
}
