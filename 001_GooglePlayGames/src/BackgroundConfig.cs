/// <summary>
/// A level background (BackgroundConfig table): a texture path under Resources and a "#RRGGBB" colour.
/// </summary>
public class BackgroundConfig
{
    public string Path;
    public string Color;
}
