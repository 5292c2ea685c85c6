// Stand-in for the game engine (UnityEngine): Texture2D, a blank image loaded from Resources (placeholder art).
namespace UnityEngine
{
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }
}
