/// <summary>
/// The ad kinds AdManager loads and plays.
/// </summary>
public enum AdType
{
    Interstitial,
    Reward,
    Banner
}
