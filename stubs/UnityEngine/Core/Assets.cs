// Stand-in for Unity's asset loading: Resources (files under <dataPath>/Resources), AssetBundle (a plain text list of asset paths), TextAsset, ScriptableObject.
// Assets other than views, text and .asset views (one ScriptableObject and its fields) are blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public partial class TextAsset : Object
    {
        internal byte[] m_Bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes, string name) { m_Bytes = bytes; m_Name = name; }
        public string text => Encoding.UTF8.GetString(m_Bytes);
        public byte[] bytes => m_Bytes;
        public override string ToString() => text;
    }

    public partial class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type) => CreateInstance(type, null);
        // a loaded asset has its fields read before its Awake and OnEnable
        internal static ScriptableObject CreateInstance(Type type, Action<ScriptableObject> read)
        {
            if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type) || type.IsAbstract) { Debug.LogError($"Instance of {type} couldn't be created."); return null; }
            var so = (ScriptableObject)Activator.CreateInstance(type, nonPublic: true);
            InitSerialized(so);
            read?.Invoke(so);
            foreach (var msg in new[] { "Awake", "OnEnable" }) { var m = Lifecycle.Method(type, msg); if (m != null) Lifecycle.Call(so, m, null); }
            return so;
        }
        public static ScriptableObject CreateInstance(string className) => CreateInstance(Views.ResolveType(className));
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
    }

    public class ResourceRequest : AsyncOperation { internal Object m_Asset; public Object asset => m_Asset; }
    public class AssetBundleRequest : AsyncOperation
    {
        internal Object[] m_All = new Object[0];
        public Object asset => m_All.Length > 0 ? m_All[0] : null;
    }
    public class AssetBundleCreateRequest : AsyncOperation { internal AssetBundle m_Bundle; public AssetBundle assetBundle => m_Bundle; }

    // Turns an asset path (and its file, when there is one) into an object of the asked type.
    internal static class AssetFiles
    {
        static readonly HashSet<string> s_Text = new HashSet<string> { ".txt", ".bytes", ".json", ".lua", ".xml", ".csv", ".html", ".htm", ".yaml", ".fnt", ".md" };
        static readonly Dictionary<string, string> s_ByExt = new Dictionary<string, string>
        {
            [".png"] = "UnityEngine.Texture2D", [".jpg"] = "UnityEngine.Texture2D", [".jpeg"] = "UnityEngine.Texture2D", [".tga"] = "UnityEngine.Texture2D", [".psd"] = "UnityEngine.Texture2D",
            [".mat"] = "UnityEngine.Material", [".shader"] = "UnityEngine.Shader", [".wav"] = "UnityEngine.AudioClip", [".mp3"] = "UnityEngine.AudioClip", [".ogg"] = "UnityEngine.AudioClip",
            [".anim"] = "UnityEngine.AnimationClip", [".ttf"] = "UnityEngine.Font", [".otf"] = "UnityEngine.Font",
        };

        internal static Object Placeholder(Type type, string name)
        {
            try
            {
                // a blank sprite covers a blank texture of its name
                var o = type == typeof(ScriptableObject) ? null : typeof(ScriptableObject).IsAssignableFrom(type) ? ScriptableObject.CreateInstance(type)
                    : type == typeof(Sprite) ? Sprite.Create((Texture2D)Placeholder(typeof(Texture2D), name), new Rect(), Vector2.zero) : (Object)Activator.CreateInstance(type, nonPublic: true);
                if (o != null) o.m_Name = name;
                return o;
            }
            catch (MissingMethodException) { Debug.LogError($"No blank {type.Name} can be made for '{name}'."); return null; }
        }

        internal static GameObject NewAssetObject(string name)
        {
            GameObject.s_NewObjectScene = 0;
            try { return new GameObject(name); } finally { GameObject.s_NewObjectScene = null; }
        }

        internal static GameObject Prefab(string file, string name)
        {
            var roots = Views.Load(file, 0);
            if (roots.Count == 0) return NewAssetObject(name);
            if (roots.Count > 1) Debug.LogWarning($"Prefab view {file} has {roots.Count} roots; the first is the prefab.");
            roots[0].m_Name = name;
            return roots[0];
        }

        // near: the assets that an .asset view's fields name (of the same bundle, or under Resources)
        internal static Object Make(string file, string assetPath, Type type, Func<string, Type, Object> near)
        {
            var ext = Path.GetExtension(assetPath).ToLowerInvariant();
            var name = Path.GetFileNameWithoutExtension(assetPath);
            bool wantsGo = type.IsAssignableFrom(typeof(GameObject)), wantsComp = typeof(Component).IsAssignableFrom(type);
            if (ext == ".prefab" || type == typeof(GameObject) || wantsComp)
            {
                if (ext != ".prefab" && file != null) return null;
                if (!wantsGo && !wantsComp) return null;
                var go = file != null ? Prefab(file, name) : NewAssetObject(name);
                if (wantsGo) return go;
                return go.GetComponent(type) ?? (file == null && !type.IsAbstract ? go.AddComponent(type) : null);
            }
            if (ext == ".asset" && file != null) { var so = Views.Asset(file, near); if (so) so.m_Name = name; return type.IsInstanceOfType(so) ? so : null; }
            if (s_Text.Contains(ext) && type.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(file != null ? File.ReadAllBytes(file) : new byte[0], name);
            var t = !type.IsAbstract && type != typeof(Object) ? type : s_ByExt.TryGetValue(ext, out var tn) ? Views.ResolveType(tn) : null;
            if (t != null && type.IsAssignableFrom(t) && !t.IsAbstract) return Placeholder(t, name);
            if (file != null && type.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(File.ReadAllBytes(file), name);
            return null;
        }

        // The file <folder>/<path>.<any extension>, file names matched case-insensitively.
        internal static string Find(string folder, string path)
        {
            var full = Path.Combine(folder, path);
            var dir = Path.GetDirectoryName(full);
            var stem = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return null;
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta") && (string.Equals(Path.GetFileNameWithoutExtension(f), stem, StringComparison.OrdinalIgnoreCase) || string.Equals(Path.GetFileName(f), stem, StringComparison.OrdinalIgnoreCase)))
                .OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
        }
    }

    public static partial class Resources
    {
        internal static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        static string Root => Path.Combine(Application.dataPath, "Resources");

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type systemTypeInstance)
        {
            var file = AssetFiles.Find(Root, path);
            if (file == null) return null;
            var key = file + "|" + systemTypeInstance.FullName;
            if (s_Cache.TryGetValue(key, out var o) && o) return o;
            o = AssetFiles.Make(file, file, systemTypeInstance, Load);
            if (o) s_Cache[key] = o;
            return o;
        }
        public static ResourceRequest LoadAsync(string path) => LoadAsync(path, typeof(Object));
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            var req = new ResourceRequest { m_Asset = Load(path, type) };
            // The asset is loaded right away, on this call, and only the request's completion
            // waits for the next player step; Unity loads it in the background instead.
            Player.s_NextStep.Add(req.Finish);
            return req;
        }
        public static T GetBuiltinResource<T>(string path) where T : Object => (T)GetBuiltinResource(typeof(T), path);
        public static Object GetBuiltinResource(Type type, string path)
        {
            var key = "builtin:" + path + "|" + type.FullName;
            if (s_Cache.TryGetValue(key, out var o) && o) return o;
            // Any path gives a blank object of the asked type, named after the path's stem and
            // then cached; Unity hands back its real built-in asset and makes up nothing.
            return s_Cache[key] = AssetFiles.Placeholder(type, Path.GetFileNameWithoutExtension(path));
        }
        public static void UnloadAsset(Object assetToUnload)
        {
            if (assetToUnload is GameObject || assetToUnload is Component || assetToUnload is AssetBundle) { Debug.LogError("UnloadAsset may only be used on individual assets and can not be used on GameObject's / Components / AssetBundles or GameManagers"); return; }
            // Unloading here only drops the cache entries that point at the object, so the object
            // itself lives on and the next Load makes a new one; Unity unloads the asset from
            // memory.
            foreach (var k in s_Cache.Where(kv => ReferenceEquals(kv.Value, assetToUnload)).Select(kv => kv.Key).ToList()) s_Cache.Remove(k);
        }
        /// <summary>
        /// Nothing is unloaded in this stub and the operation just finishes on the next step,
        /// whereas Unity frees the assets nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); Player.s_NextStep.Add(op.Finish); return op; }
        public static Object[] FindObjectsOfTypeAll(Type type) => Object.s_All.Where(o => !o.m_Dead && type.IsInstanceOfType(o)).ToArray();
    }

    public partial class AssetBundle : Object
    {
        internal static readonly Dictionary<string, AssetBundle> s_Loaded = new Dictionary<string, AssetBundle>();
        string m_Key, m_Folder;
        readonly List<string> m_Assets = new List<string>();
        readonly Dictionary<string, Object> m_Cache = new Dictionary<string, Object>();

        public static AssetBundle LoadFromFile(string path) => LoadFromFile(path, 0, 0);
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            // crc is ignored, so no check is ever made; Unity fails the load when a nonzero crc
            // does not match the bundle.
            if (!File.Exists(path)) { Debug.LogError($"Unable to open archive file: {path}"); return null; }
            var key = Path.GetFullPath(path) + "@" + offset;
            if (s_Loaded.TryGetValue(key, out var old) && old) { Debug.LogError($"The AssetBundle '{path}' can't be loaded because another AssetBundle with the same files is already loaded."); return null; }
            var bytes = File.ReadAllBytes(path);
            var ab = new AssetBundle { m_Key = key, m_Folder = Path.GetDirectoryName(Path.GetFullPath(path)), m_Name = Path.GetFileName(path) };
            var text = Encoding.UTF8.GetString(bytes, (int)Math.Min(offset, (ulong)bytes.Length), bytes.Length - (int)Math.Min(offset, (ulong)bytes.Length));
            foreach (var line in text.Split('\n')) { var l = line.Trim(); if (l.Length > 0 && !l.StartsWith("#")) ab.m_Assets.Add(l); }
            s_Loaded[key] = ab;
            return ab;
        }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset)
        {
            // The bundle is read at once on this call and only the request's completion is
            // deferred to the next step, while Unity reads it in the background.
            var req = new AssetBundleCreateRequest { m_Bundle = LoadFromFile(path, crc, offset) };
            Player.s_NextStep.Add(req.Finish);
            return req;
        }

        string Listed(string name) =>
            m_Assets.FirstOrDefault(a => string.Equals(a, name, StringComparison.OrdinalIgnoreCase))
            ?? m_Assets.FirstOrDefault(a => string.Equals(Path.GetFileName(a), name, StringComparison.OrdinalIgnoreCase) || string.Equals(Path.GetFileNameWithoutExtension(a), name, StringComparison.OrdinalIgnoreCase));

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));
        public Object LoadAsset(string name, Type type)
        {
            if (m_Dead) return null;
            var asset = Listed(name);
            if (asset == null) return null;
            var key = asset + "|" + type.FullName;
            if (m_Cache.TryGetValue(key, out var o) && o) return o;
            var file = Path.Combine(m_Folder, asset);
            o = AssetFiles.Make(File.Exists(file) ? file : null, asset, type, LoadAsset);
            if (o) m_Cache[key] = o;
            return o;
        }
        public AssetBundleRequest LoadAssetAsync(string name) => LoadAssetAsync(name, typeof(Object));
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            // The asset is loaded right away, and only the request's completion waits for the next
            // step; Unity loads it in the background.
            var o = LoadAsset(name, type);
            var req = new AssetBundleRequest { m_All = o ? new[] { o } : new Object[0] };
            Player.s_NextStep.Add(req.Finish);
            return req;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (var o in m_Cache.Values) if (o) DestroyNow(o);
            m_Cache.Clear();
            s_Loaded.Remove(m_Key);
            m_Dead = true;
        }
    }
}
