// Stand-in for the game engine (UnityEngine): Canvas, CanvasGroup, Camera, RenderTexture and SystemInfo; values are kept, nothing is rendered.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }

    public class CanvasGroup : Behaviour
    {
        private float m_Alpha = 1f;
        private bool m_BlocksRaycasts = true;

        public float alpha
        {
            get { return m_Alpha; }
            set { m_Alpha = Mathf.Clamp01(value); }
        }

        public bool blocksRaycasts
        {
            get { return m_BlocksRaycasts; }
            set { m_BlocksRaycasts = value; }
        }
    }

    public class Camera : Behaviour
    {
    }

    public class RenderTexture : Texture
    {
        /// <summary>
        /// The depth argument is ignored; Unity uses it as the depth buffer's bit count.
        /// </summary>
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }
    }

    public static class SystemInfo
    {
        public static string deviceModel
        {
            get { return "StandIn Device"; }
        }

        public static string operatingSystem
        {
            get { return "Android OS (stand-in)"; }
        }
    }
}
