// Stand-in for the game engine (UnityEngine.UI): scroll and layout components (ScrollRect, LayoutGroup, GridLayoutGroup, AspectRatioFitter); settings are kept, no layout is computed.
namespace UnityEngine.UI
{
    public class ScrollRect : MonoBehaviour
    {
    }

    public class LayoutGroup : MonoBehaviour
    {
        private TextAnchor m_ChildAlignment;

        public TextAnchor childAlignment
        {
            get { return m_ChildAlignment; }
            set { m_ChildAlignment = value; }
        }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        private Vector2 m_CellSize = new Vector2(100, 100);

        public Vector2 cellSize
        {
            get { return m_CellSize; }
            set { m_CellSize = value; }
        }
    }

    public class AspectRatioFitter : MonoBehaviour
    {
    }
}
