/// <summary>
/// A leaderboard entry; only the type name is used (Leadboard.Get).
/// </summary>
public class ScoreInfo
{
}
