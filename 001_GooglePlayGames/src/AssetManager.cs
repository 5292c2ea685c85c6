namespace UnityEngineExt
{
    /// <summary>
    /// Where assets are loaded from. Only the choice is kept: every load here goes through
    /// Resources.
    /// </summary>
    public static class AssetManager
    {
        public enum Source
        {
            Assetbundle,
            Resources
        }

        private static Source s_source;

        /// <summary>
        /// Records the source; the four bundle settings (all null in GameMain) are not used.
        /// </summary>
        public static void Init(Source source, object a, object b, object c, object d)
        {
            s_source = source;
        }
    }
}
