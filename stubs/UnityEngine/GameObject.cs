// Stand-in for the game engine (UnityEngine): GameObject, a node of the scene tree holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_template;
        internal bool m_dontDestroyOnLoad;
        private readonly RectTransform m_transform;

        public GameObject(string name)
        {
            this.name = name;
            m_template = Engine.s_buildingTemplate;
            // Every object gets a RectTransform here; in Unity a new GameObject gets a plain
            // Transform, and only UI objects get a RectTransform.
            m_transform = new RectTransform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            if (!m_template)
            {
                Engine.s_roots.Add(this);
            }
        }

        public Transform transform
        {
            get { return m_transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return m_activeSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform t = m_transform;
                while (t != null)
                {
                    if (!t.m_gameObject.m_activeSelf)
                    {
                        return false;
                    }
                    t = t.m_parent;
                }
                return true;
            }
        }

        // In the running scene (not a Resources template) and not destroyed.
        internal bool InScene
        {
            get { return !m_template && !m_destroyed; }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            m_activeSelf = value;
            bool now = activeInHierarchy;
            if (was != now && InScene)
            {
                if (now)
                {
                    Engine.Activate(this);
                }
                else
                {
                    Engine.Deactivate(this);
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_gameObject = this;
            m_components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && InScene && !Engine.s_suppressMessages && activeInHierarchy)
            {
                Engine.Awaken(mb);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
            {
                if (c is T && !c.m_destroyed)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in m_components)
            {
                if (c is T && !c.m_destroyed)
                {
                    list.Add((T)(object)c);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy)
            {
                return default(T);
            }
            return FindInChildren<T>(this);
        }

        private static T FindInChildren<T>(GameObject go)
        {
            T found = go.GetComponent<T>();
            if (found != null)
            {
                return found;
            }
            foreach (Transform child in go.m_transform.m_children)
            {
                if (child.m_gameObject.m_activeSelf)
                {
                    found = FindInChildren<T>(child.m_gameObject);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return default(T);
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject root in Engine.s_roots.ToArray())
            {
                if (root.m_destroyed || !root.m_activeSelf)
                {
                    continue;
                }
                GameObject found = FindActive(root, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static GameObject FindActive(GameObject go, string name)
        {
            int slash = name.IndexOf('/');
            if (slash >= 0)
            {
                if (go.name != name.Substring(0, slash))
                {
                    return null;
                }
                Transform t = go.m_transform.Find(name.Substring(slash + 1));
                return t != null && t.m_gameObject.activeInHierarchy ? t.m_gameObject : null;
            }
            if (go.name == name)
            {
                return go;
            }
            foreach (Transform child in go.m_transform.m_children)
            {
                if (child.m_gameObject.m_activeSelf && !child.m_destroyed)
                {
                    GameObject found = FindActive(child.m_gameObject, name);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }
}
