// Stand-in for the game engine (UnityEngine): what Object.Instantiate does (clone a tree and its components, remap references into the clone).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent)
        {
            GameObject source = original as GameObject;
            if (source == null && original is Component)
            {
                source = ((Component)original).m_gameObject;
            }
            if (source == null)
            {
                return CloneAsset(original);
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            bool oldTemplate = Engine.s_buildingTemplate;
            bool oldSuppress = Engine.s_suppressMessages;
            Engine.s_buildingTemplate = false;
            Engine.s_suppressMessages = true;
            GameObject root;
            try
            {
                root = CloneTree(source, map);
                root.name = source.name + "(Clone)";
                if (parent != null)
                {
                    Transform t = root.transform;
                    Engine.s_roots.Remove(root);
                    t.m_parent = parent;
                    parent.m_children.Add(t);
                }
                foreach (KeyValuePair<Object, Object> pair in map)
                {
                    Component from = pair.Key as Component;
                    if (from != null && !(from is Transform))
                    {
                        CopyFields(from, (Component)pair.Value, map);
                    }
                }
            }
            finally
            {
                Engine.s_buildingTemplate = oldTemplate;
                Engine.s_suppressMessages = oldSuppress;
            }
            if (root.InScene && root.activeInHierarchy)
            {
                Engine.Activate(root);
            }
            Object result;
            map.TryGetValue(original, out result);
            return result;
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.m_activeSelf = source.m_activeSelf;
            map[source] = copy;
            RectTransform st = (RectTransform)source.transform;
            RectTransform ct = (RectTransform)copy.transform;
            map[st] = ct;
            ct.m_localPosition = st.m_localPosition;
            ct.m_localScale = st.m_localScale;
            ct.m_localEulerAngles = st.m_localEulerAngles;
            ct.m_sizeDelta = st.m_sizeDelta;
            foreach (Component c in source.m_components)
            {
                if (c is Transform || c.m_destroyed)
                {
                    continue;
                }
                Component cc = copy.AddComponent(c.GetType());
                map[c] = cc;
            }
            foreach (Transform child in source.transform.m_children)
            {
                if (child.m_gameObject.m_destroyed)
                {
                    continue;
                }
                GameObject cchild = CloneTree(child.m_gameObject, map);
                Engine.s_roots.Remove(cchild);
                cchild.transform.m_parent = ct;
                ct.m_children.Add(cchild.transform);
            }
            return copy;
        }

        private static Object CloneAsset(Object original)
        {
            Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
            CopyFields(original, copy, new Dictionary<Object, Object>());
            copy.name = original.name + "(Clone)";
            return copy;
        }

        // The engine's own bookkeeping fields are not copied; the clone keeps its fresh state.
        private static bool IsEngineBase(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour);
        }

        private static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            Behaviour fb = from as Behaviour;
            if (fb != null)
            {
                ((Behaviour)to).m_enabled = fb.m_enabled;
            }
            for (Type t = from.GetType(); t != null && !IsEngineBase(t); t = t.BaseType)
            {
                // Every instance field is copied, private ones without SerializeField too; Unity
                // copies only the fields it serializes.
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly && f.FieldType.IsClass && IsFreshType(f.FieldType))
                    {
                        continue;
                    }
                    object value = f.GetValue(from);
                    object copied;
                    if (TryCopyValue(value, f.FieldType, map, out copied))
                    {
                        f.SetValue(to, copied);
                    }
                }
            }
        }

        private static bool IsFreshType(Type t)
        {
            for (Type b = t; b != null; b = b.BaseType)
            {
                if (b.FullName == "UnityEngine.Events.UnityEventBase")
                {
                    return true;
                }
            }
            return false;
        }

        // Values: engine objects remapped into the clone, events fresh, arrays/lists copied; other reference values
        // (dictionaries, delegates, plain classes) keep the clone's own initial value, as the engine does not serialize them.
        private static bool TryCopyValue(object value, Type declared, Dictionary<Object, Object> map, out object copied)
        {
            copied = value;
            if (value == null)
            {
                return !IsFreshType(declared) && !IsKeptType(declared);
            }
            Type type = value.GetType();
            if (type.IsValueType || value is string)
            {
                return true;
            }
            if (value is Object)
            {
                Object mapped;
                if (map.TryGetValue((Object)value, out mapped))
                {
                    copied = mapped;
                }
                return true;
            }
            if (IsFreshType(type))
            {
                copied = Activator.CreateInstance(type, true);
                return true;
            }
            if (type.IsArray)
            {
                Array source = (Array)value;
                Array array = Array.CreateInstance(type.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    object element;
                    TryCopyValue(source.GetValue(i), type.GetElementType(), map, out element);
                    array.SetValue(element, i);
                }
                copied = array;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                Type elementType = type.GetGenericArguments()[0];
                foreach (object item in (IList)value)
                {
                    object element;
                    TryCopyValue(item, elementType, map, out element);
                    list.Add(element);
                }
                copied = list;
                return true;
            }
            // A plain [Serializable] class also keeps the clone's own value here, while Unity
            // copies such a value field by field.
            return false;
        }

        private static bool IsKeptType(Type t)
        {
            return !t.IsValueType && t != typeof(string) && !typeof(Object).IsAssignableFrom(t) && !t.IsArray
                && !(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>));
        }
    }
}
