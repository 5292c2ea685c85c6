// Stand-in for the game engine (UnityEngine): AudioSource and AudioListener; nothing is heard, the settings and play state are kept.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        private bool m_Playing;
        private float m_PlayStart;

        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1f;

        public bool loop { get; set; }

        public bool ignoreListenerVolume { get; set; }

        public float spatialBlend { get; set; }

        /// <summary>
        /// True after Play until Stop, or until the clip's length has passed when not looping.
        /// </summary>
        public bool isPlaying
        {
            get
            {
                if (!m_Playing || clip == null)
                {
                    return false;
                }
                return loop || Time.time - m_PlayStart < clip.length;
            }
        }

        public void Play()
        {
            m_Playing = true;
            m_PlayStart = Time.time;
        }

        public void Stop()
        {
            m_Playing = false;
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }
}
