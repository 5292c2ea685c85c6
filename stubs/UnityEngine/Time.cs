// Stand-in for the game engine (UnityEngine): Time, a simulated clock (one frame = 1/60 s).
namespace UnityEngine
{
    public static class Time
    {
        public static float time
        {
            get { return (float)Engine.s_time; }
        }

        public static float deltaTime
        {
            get { return Engine.FrameSeconds; }
        }

        public static float realtimeSinceStartup
        {
            get { return (float)Engine.s_time; }
        }

        public static int frameCount
        {
            get { return Engine.s_frameCount; }
        }
    }
}
