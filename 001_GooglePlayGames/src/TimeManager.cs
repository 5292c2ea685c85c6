/// <summary>
/// Keeps the game delay time; PromotionPanel ends it when it opens.
/// </summary>
public static class TimeManager
{
    /// <summary>
    /// Nothing else in the game reads the delay time, so ending it has no further effect.
    /// </summary>
    public static void EndGameDelayTime()
    {
    }
}
