// Stand-in for the game engine (UnityEngine): AsyncOperation, a yieldable operation finished on a later frame.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_isDone;

        public virtual bool isDone
        {
            get { return m_isDone; }
        }
    }
}
