/// <summary>
/// The game mode given to PlayerManager.Init.
/// </summary>
public enum GameMode
{
    Endless,
    Levels,
    VS
}
