// Stand-in for the game engine (UnityEngine): Sprite, a blank image loaded from Resources (placeholder art).
namespace UnityEngine
{
    public class Sprite : Object
    {
        internal Texture2D m_texture;

        public Texture2D texture
        {
            get { return m_texture; }
        }

        public Rect rect
        {
            get { return new Rect(0, 0, m_texture.width, m_texture.height); }
        }
    }
}
