using UnityEngine;

namespace UnityEngineExt
{
    /// <summary>
    /// Sprites by name, loaded from Resources.
    /// </summary>
    public static class AtlasManager
    {
        /// <summary>
        /// The sprite at Resources/&lt;name&gt;, or null when there is none.
        /// </summary>
        public static Sprite LoadSprite(string name)
        {
            return Resources.Load<Sprite>(name);
        }
    }
}
