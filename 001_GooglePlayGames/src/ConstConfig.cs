/// <summary>
/// The game's constants (ConstConfig table). Reward ranges are "min,max"; AKLetterNameFormatString is the
/// tone sound path with {0} for the tone number.
/// </summary>
public class ConstConfig
{
    public long InitGold;
    public long HintAnswer;
    public long ExtraAnswer;
    public long ChapterReward;
    public long WatchVideoCountdown;
    public long WatchVideoConfine;
    public string WatchVideoReward;
    public string LoginReward;
    public long WrongCountBeforeHelp;
    public string AKLetterNameFormatString;
}
