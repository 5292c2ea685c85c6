// Stand-in for the game engine (UnityEngine): RectTransform, the transform of every object here (a size, centred on its position).
namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        internal Vector2 m_sizeDelta = new Vector2(100, 100);

        internal RectTransform()
        {
        }

        public Vector2 anchoredPosition
        {
            get { return new Vector2(m_localPosition.x, m_localPosition.y); }
            set { m_localPosition = new Vector3(value.x, value.y, m_localPosition.z); }
        }

        public Vector2 sizeDelta
        {
            get { return m_sizeDelta; }
            set { m_sizeDelta = value; }
        }

        public Rect rect
        {
            get { return new Rect(-m_sizeDelta.x / 2, -m_sizeDelta.y / 2, m_sizeDelta.x, m_sizeDelta.y); }
        }

        // Upper right corner relative to the (centred) anchor; setting it keeps the lower left corner.
        public Vector2 offsetMax
        {
            get { return anchoredPosition + m_sizeDelta / 2; }
            set
            {
                Vector2 min = anchoredPosition - m_sizeDelta / 2;
                m_sizeDelta = value - min;
                anchoredPosition = (min + value) / 2;
            }
        }
    }
}
