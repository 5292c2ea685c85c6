// Stand-in for the game engine (UnityEngine): Texture, a blank image (only its size is kept).
namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; } = 256;

        public virtual int height { get; set; } = 256;
    }
}
