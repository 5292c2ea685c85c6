// Stand-in for the game engine (UnityEngine): reads a view file (Resources/X.view) into a GameObject template (see the README's view format).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    internal static class ViewParser
    {
        private static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        internal static GameObject Parse(string file, string rootName)
        {
            bool old = Engine.s_buildingTemplate;
            Engine.s_buildingTemplate = true;
            try
            {
                return Build(file, rootName);
            }
            finally
            {
                Engine.s_buildingTemplate = old;
            }
        }

        private static GameObject Build(string file, string rootName)
        {
            Dictionary<string, GameObject> byPath = new Dictionary<string, GameObject>();
            GameObject root = null;
            List<GameObject> inactive = new List<GameObject>();
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                string line = raw.TrimEnd('\r');
                string trimmed = line.Trim();
                if (trimmed.Length == 0 || trimmed.StartsWith("#"))
                {
                    continue;
                }
                string[] fields = line.Split(" | ");
                string path = fields[0];
                GameObject go;
                if (root == null)
                {
                    root = new GameObject(rootName);
                    go = root;
                }
                else
                {
                    go = Create(root, byPath, path);
                }
                for (int i = 1; i < fields.Length; i++)
                {
                    string field = fields[i].Trim();
                    int eq = field.IndexOf('=');
                    if (eq > 0)
                    {
                        ApplyKey(file, path, go, field.Substring(0, eq).Trim(), field.Substring(eq + 1).Trim());
                    }
                    else if (field == "inactive")
                    {
                        inactive.Add(go);
                    }
                    else
                    {
                        foreach (string typeName in field.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            AddComponent(file, path, go, typeName);
                        }
                    }
                }
            }
            foreach (GameObject go in inactive)
            {
                go.SetActive(false);
            }
            return root;
        }

        // A missing parent (not listed before) is made as a plain object.
        private static GameObject Create(GameObject root, Dictionary<string, GameObject> byPath, string path)
        {
            int slash = path.LastIndexOf('/');
            GameObject parent = root;
            if (slash >= 0)
            {
                string parentPath = path.Substring(0, slash);
                if (!byPath.TryGetValue(parentPath, out parent))
                {
                    parent = Create(root, byPath, parentPath);
                }
            }
            GameObject go = new GameObject(path.Substring(slash + 1));
            go.transform.m_parent = parent.transform;
            parent.transform.m_children.Add(go.transform);
            byPath[path] = go;
            return go;
        }

        private static void AddComponent(string file, string path, GameObject go, string typeName)
        {
            Type type = ResolveType(typeName);
            if (type == null)
            {
                Debug.LogError("View " + Path.GetFileName(file) + " '" + path + "': component type '" + typeName + "' not found");
                return;
            }
            if (typeof(Transform).IsAssignableFrom(type))
            {
                return;
            }
            go.AddComponent(type);
        }

        // By simple name; the engine's own types first, then every loaded assembly.
        private static Type ResolveType(string typeName)
        {
            Type found;
            if (s_types.TryGetValue(typeName, out found))
            {
                return found;
            }
            found = FindIn(typeof(Component).Assembly, typeName);
            if (found == null)
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (assembly != typeof(Component).Assembly)
                    {
                        found = FindIn(assembly, typeName);
                        if (found != null)
                        {
                            break;
                        }
                    }
                }
            }
            if (found != null)
            {
                s_types[typeName] = found;
            }
            return found;
        }

        private static Type FindIn(Assembly assembly, string typeName)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types;
            }
            foreach (Type t in types)
            {
                if (t != null && t.Name == typeName && !t.IsAbstract && typeof(Component).IsAssignableFrom(t))
                {
                    return t;
                }
            }
            return null;
        }

        private static void ApplyKey(string file, string path, GameObject go, string key, string value)
        {
            RectTransform rt = (RectTransform)go.transform;
            if (key == "size")
            {
                rt.sizeDelta = (Vector2)Convert(value, typeof(Vector2));
                return;
            }
            if (key == "pos")
            {
                Vector2 p = (Vector2)Convert(value, typeof(Vector2));
                rt.localPosition = new Vector3(p.x, p.y, rt.localPosition.z);
                return;
            }
            if (key == "text")
            {
                value = value.Replace("\\n", "\n");
            }
            bool applied = false;
            foreach (Component c in go.m_components)
            {
                if (c is Transform)
                {
                    continue;
                }
                for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                {
                    const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                    PropertyInfo prop = t.GetProperty(key, flags);
                    if (prop != null && prop.CanWrite && prop.GetIndexParameters().Length == 0)
                    {
                        prop.SetValue(c, Convert(value, prop.PropertyType));
                        applied = true;
                        break;
                    }
                    FieldInfo field = t.GetField(key, flags);
                    if (field != null && !field.IsInitOnly)
                    {
                        field.SetValue(c, Convert(value, field.FieldType));
                        applied = true;
                        break;
                    }
                }
            }
            if (!applied)
            {
                Debug.LogWarning("View " + Path.GetFileName(file) + " '" + path + "': no component takes '" + key + "'");
            }
        }

        private static object Convert(string value, Type type)
        {
            if (type == typeof(string))
            {
                return value;
            }
            if (type == typeof(bool))
            {
                return bool.Parse(value);
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, value, true);
            }
            if (type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Color))
            {
                float[] n = Array.ConvertAll(value.Split(','), s => float.Parse(s.Trim(), CultureInfo.InvariantCulture));
                if (type == typeof(Vector2))
                {
                    return new Vector2(n[0], n[1]);
                }
                if (type == typeof(Vector3))
                {
                    return new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0);
                }
                return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1);
            }
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
