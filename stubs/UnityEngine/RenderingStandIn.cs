// Stand-in for the game engine (UnityEngine.Rendering): only so that `using UnityEngine.Rendering;` resolves; nothing in it is used.
namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode
    {
        Off
    }
}
