// Stand-in for the game engine (UnityEngine): Sprite, a blank image loaded from Resources (placeholder art).
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
