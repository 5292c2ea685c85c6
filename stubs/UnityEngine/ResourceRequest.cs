// Stand-in for the game engine (UnityEngine): ResourceRequest, the result of Resources.LoadAsync (done on the next frame).
namespace UnityEngine
{
    public class ResourceRequest : AsyncOperation
    {
        internal Object m_asset;

        public Object asset
        {
            get { return m_asset; }
        }
    }
}
