/// <summary>
/// A sales channel (ChannelConfig table). Market is a URL or the package name of the store app.
/// </summary>
public class ChannelConfig
{
    public string Market;
}
