/// <summary>
/// A game language (LanguageConfig table). SystemLanguage lists the UnityEngine.SystemLanguage names that
/// select it, comma-separated.
/// </summary>
public class LanguageConfig
{
    public string ID;
    public string Name;
    public string SystemLanguage;
    public string PrivacyPolicy;
}
