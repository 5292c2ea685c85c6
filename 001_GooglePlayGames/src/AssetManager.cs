namespace UnityEngineExt
{
    /// <summary>
    /// Where assets are loaded from. The choice is not kept: every load here goes through
    /// Resources.
    /// </summary>
    public static class AssetManager
    {
        public enum Source
        {
            Assetbundle,
            Resources
        }

        /// <summary>
        /// Does nothing: the source and the four bundle settings (all null in GameMain) are not used.
        /// </summary>
        public static void Init(Source source, object a, object b, object c, object d)
        {
        }
    }
}
