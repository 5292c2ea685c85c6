// Stand-in for the game engine (UnityEngine): WaitForEndOfFrame, resumes a coroutine after the frame's Update and OnGUI.
namespace UnityEngine
{
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }
}
