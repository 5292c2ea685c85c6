// Stand-in for the game engine (UnityEngine): Resources, files under Resources/ beside the built game (views, text, blank art and sound).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly string[] s_textExtensions = { ".txt", ".json", ".csv", ".xml", ".bytes" };
        private static readonly string[] s_imageExtensions = { ".png", ".jpg" };
        private static readonly string[] s_soundExtensions = { ".wav", ".ogg", ".mp3" };
        private static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        internal static string Root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string basePath = Path.Combine(Root, path);
            foreach (string file in Candidates(basePath))
            {
                if (!File.Exists(file))
                {
                    continue;
                }
                Object asset = LoadFile(file, systemTypeInstance);
                if (asset != null && systemTypeInstance.IsInstanceOfType(asset))
                {
                    return asset;
                }
            }
            return null;
        }

        // The asset is there at once; the request reports done on the next frame.
        public static ResourceRequest LoadAsync(string path)
        {
            ResourceRequest request = new ResourceRequest();
            request.m_asset = Load(path);
            Engine.RegisterOperation(request);
            return request;
        }

        private static IEnumerable<string> Candidates(string basePath)
        {
            yield return basePath + ".view";
            foreach (string ext in s_textExtensions)
            {
                yield return basePath + ext;
            }
            foreach (string ext in s_imageExtensions)
            {
                yield return basePath + ext;
            }
            foreach (string ext in s_soundExtensions)
            {
                yield return basePath + ext;
            }
        }

        private static Object LoadFile(string file, Type wanted)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            string name = Path.GetFileNameWithoutExtension(file);
            string key = file + "|" + (ext == ".png" || ext == ".jpg" ? (typeof(Sprite).IsAssignableFrom(wanted) ? "sprite" : "texture") : "");
            Object cached;
            if (s_cache.TryGetValue(key, out cached) && !cached.m_destroyed)
            {
                return cached;
            }
            Object asset;
            if (ext == ".view")
            {
                asset = ViewParser.Parse(file, name);
            }
            else if (Array.IndexOf(s_textExtensions, ext) >= 0)
            {
                string text = File.ReadAllText(file, Encoding.UTF8);
                asset = new TextAsset(text);
            }
            else if (Array.IndexOf(s_imageExtensions, ext) >= 0)
            {
                if (typeof(Sprite).IsAssignableFrom(wanted))
                {
                    asset = new Sprite();
                }
                else
                {
                    // Always 256 by 256 here, whatever the image's size. Unity gives a loaded
                    // texture the image's own dimensions.
                    asset = new Texture2D(256, 256);
                }
            }
            else
            {
                asset = new AudioClip();
            }
            asset.name = name;
            s_cache[key] = asset;
            return asset;
        }
    }
}
