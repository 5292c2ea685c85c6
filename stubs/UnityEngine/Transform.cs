// Stand-in for the game engine (UnityEngine): Transform, position and place in the scene tree (positions add up parent to child).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        internal Vector3 m_localPosition;
        internal Vector3 m_localScale = Vector3.one;
        internal Vector3 m_localEulerAngles;

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return m_parent; }
        }

        internal Transform Root
        {
            get
            {
                Transform t = this;
                while (t.m_parent != null)
                {
                    t = t.m_parent;
                }
                return t;
            }
        }

        public int childCount
        {
            get { return m_children.Count; }
        }

        public Vector3 localPosition
        {
            get { return m_localPosition; }
            set { m_localPosition = value; }
        }

        public Vector3 position
        {
            // Only parent offsets are added here. Unity also applies the parent's rotation and
            // scale.
            get { return m_parent == null ? m_localPosition : m_parent.position + m_localPosition; }
            set { m_localPosition = m_parent == null ? value : value - m_parent.position; }
        }

        public Vector3 localScale
        {
            get { return m_localScale; }
            set { m_localScale = value; }
        }

        // Rotations do not add up parent to child here: setting rotation sets the local angles.
        public Quaternion rotation
        {
            set { m_localEulerAngles = value.eulerAngles; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_localEulerAngles; }
            set { m_localEulerAngles = value; }
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            // Only the offset is added. Unity's TransformPoint also applies rotation and scale.
            return position + point;
        }

        public Transform GetChild(int index)
        {
            return m_children[index];
        }

        public void SetSiblingIndex(int index)
        {
            // A root object is left where it is, unlike Unity, which reorders it among the scene's
            // root objects.
            if (m_parent == null)
            {
                return;
            }
            List<Transform> list = m_parent.m_children;
            list.Remove(this);
            if (index < 0)
            {
                index = 0;
            }
            if (index > list.Count)
            {
                index = list.Count;
            }
            list.Insert(index, this);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == m_parent)
            {
                return;
            }
            GameObject go = m_gameObject;
            bool wasActive = go.InScene && go.activeInHierarchy;
            Vector3 world = position;
            if (m_parent != null)
            {
                m_parent.m_children.Remove(this);
            }
            else
            {
                Engine.s_roots.Remove(go);
            }
            m_parent = p;
            if (p != null)
            {
                p.m_children.Add(this);
            }
            else if (go.InScene)
            {
                Engine.s_roots.Add(go);
            }
            if (worldPositionStays)
            {
                position = world;
            }
            bool nowActive = go.InScene && go.activeInHierarchy;
            if (wasActive && !nowActive)
            {
                Engine.Deactivate(go);
            }
            else if (!wasActive && nowActive)
            {
                Engine.Activate(go);
            }
        }

        // Unity treats '/' as a path separator, so "a/b" (and a name containing '/') walks two levels.
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.m_children)
                {
                    if (child.m_gameObject.name == part && !child.m_destroyed)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                t = next;
            }
            return t;
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Transform>(m_children).GetEnumerator();
        }
    }
}
