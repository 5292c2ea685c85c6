// Stand-in for the game engine (UnityEngine.Video): VideoPlayer and its enums; every clip is 150 frames at 30 fps (5 s), prepared on the frame after Prepare.
namespace UnityEngine.Video
{
    public enum VideoSource
    {
        Url = 1
    }

    public enum VideoRenderMode
    {
        RenderTexture = 2
    }

    public enum VideoAudioOutputMode
    {
        AudioSource = 1
    }

    public class VideoPlayer : Behaviour
    {
        private const ulong ClipFrames = 150;
        private const float ClipFrameRate = 30f;

        // The frame from which the player counts as prepared; -1 when not preparing.
        private int m_PreparedFrame = -1;

        public VideoSource source { get; set; }

        public string url { get; set; }

        public VideoRenderMode renderMode { get; set; }

        public RenderTexture targetTexture { get; set; }

        public VideoAudioOutputMode audioOutputMode { get; set; }

        public ushort controlledAudioTrackCount { get; set; }

        public bool playOnAwake { get; set; } = true;

        public ulong frameCount
        {
            get { return ClipFrames; }
        }

        public float frameRate
        {
            get { return ClipFrameRate; }
        }

        public bool isPrepared
        {
            get { return m_PreparedFrame >= 0 && Time.frameCount >= m_PreparedFrame; }
        }

        public void SetTargetAudioSource(ushort trackIndex, AudioSource source)
        {
        }

        public void Prepare()
        {
            if (m_PreparedFrame < 0)
            {
                m_PreparedFrame = Time.frameCount + 1;
            }
        }

        public void Play()
        {
            if (m_PreparedFrame < 0 || !isPrepared)
            {
                m_PreparedFrame = Time.frameCount;
            }
        }

        /// <summary>
        /// Stops and releases the prepared clip, as the engine does.
        /// </summary>
        public void Stop()
        {
            m_PreparedFrame = -1;
        }
    }
}
