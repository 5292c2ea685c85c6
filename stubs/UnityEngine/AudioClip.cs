// Stand-in for the game engine (UnityEngine): AudioClip, a blank sound loaded from Resources (one second long).
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length
        {
            get { return 1f; }
        }
    }
}
