// Stand-in for UnityEngine.SceneManagement and the view loader: a scene or prefab is a plain text view, one line per node ("Path/To/Node: Type1, Type2 {field=value}");
// an .asset file is the view of one ScriptableObject ("Type {field=value}").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene : IEquatable<Scene>
    {
        internal readonly int m_Handle;
        internal Scene(int handle) { m_Handle = handle; }
        SceneManager.Data D => SceneManager.Get(m_Handle);
        public string name => D?.name;
        public bool isLoaded => D?.loaded ?? false;
        public bool IsValid() => D != null;
        public bool Equals(Scene other) => m_Handle == other.m_Handle;
        public override bool Equals(object o) => o is Scene s && Equals(s);
        public override int GetHashCode() => m_Handle;
        public static bool operator ==(Scene a, Scene b) => a.m_Handle == b.m_Handle;
        public static bool operator !=(Scene a, Scene b) => a.m_Handle != b.m_Handle;
    }

    public static class SceneManager
    {
        internal sealed class Data { public int handle; public string name, path; public bool loaded; }
        static readonly List<Data> s_Scenes = new List<Data>();
        static readonly List<(string name, LoadSceneMode mode, AsyncOperation op)> s_Pending = new List<(string, LoadSceneMode, AsyncOperation)>();
        static int s_NextHandle, s_Active;
        static Data s_DontDestroy;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        internal static Data Get(int h) => s_Scenes.Find(d => d.handle == h && d.loaded) ?? (s_DontDestroy != null && s_DontDestroy.handle == h ? s_DontDestroy : null);
        internal static bool IsLoadedHandle(int h) => Get(h) != null;
        internal static Scene DontDestroyScene => new Scene((s_DontDestroy ??= new Data { handle = ++s_NextHandle, name = "DontDestroyOnLoad", path = "", loaded = true }).handle);
        // New objects go to the active scene; before any scene loads, an empty untitled one is made active.
        internal static int ActiveHandle { get { if (Get(s_Active) == null) s_Active = Add("", "").handle; return s_Active; } }
        static Data Add(string name, string path) { var d = new Data { handle = ++s_NextHandle, name = name, path = path, loaded = true }; s_Scenes.Add(d); return d; }

        internal static IEnumerable<GameObject> Roots(int handle)
        {
            foreach (var o in Object.s_All.ToArray())
                if (o is GameObject go && !go.m_Dead && go.m_Transform != null && go.m_Transform.m_Parent == null && go.m_SceneHandle == handle) yield return go;
        }
        internal static IEnumerable<GameObject> AllRoots()
        {
            foreach (var o in Object.s_All.ToArray())
                if (o is GameObject go && !go.m_Dead && go.m_Transform != null && go.m_Transform.m_Parent == null && IsLoadedHandle(go.m_SceneHandle)) yield return go;
        }

        public static Scene GetActiveScene() => new Scene(ActiveHandle);
        public static Scene GetSceneByName(string name) => new Scene(s_Scenes.Find(d => d.loaded && (d.name == name || d.path == name))?.handle ?? 0);

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => s_Pending.Add((sceneName, mode, null));
        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            s_Pending.Add((sceneName, mode, op));
            return op;
        }

        [Obsolete] public static bool UnloadScene(string sceneName) { var s = GetSceneByName(ShortName(sceneName)); if (!s.IsValid()) return false; Unload(Get(s.m_Handle)); return true; }

        static string ShortName(string nameOrPath) => Path.GetFileNameWithoutExtension(nameOrPath);

        // Scene loads queued this frame: synchronous ones run at the end of the frame, asynchronous ones on a following Step.
        internal static void RunPendingLoads()
        {
            var due = s_Pending.ToArray();
            s_Pending.Clear();
            foreach (var p in due)
            {
                if (p.op == null) LoadNow(p.name, p.mode);
                else { p.op.progress = 0.9f; Player.s_NextStep.Add(() => RunAsync(p.name, p.mode, p.op)); }
            }
        }
        static void RunAsync(string name, LoadSceneMode mode, AsyncOperation op)
        {
            if (!op.allowSceneActivation) { Player.s_NextStep.Add(() => RunAsync(name, mode, op)); return; }
            LoadNow(name, mode);
            op.Finish();
        }

        internal static void LoadNow(string nameOrPath, LoadSceneMode mode)
        {
            var name = ShortName(nameOrPath);
            var index = Player.Scenes.FindIndex(s => s == name || s == nameOrPath || ShortName(s) == name);
            // Single mode unloads every loaded scene before anything checks whether the scene
            // exists. A name missing from Player.Scenes, or one with no view file, still clears
            // the current scenes and loads an empty scene, with only a warning or a log line.
            // Unity instead logs an error for a scene that is not in the build settings, loads
            // nothing and keeps the current scenes.
            if (mode == LoadSceneMode.Single)
                foreach (var d in s_Scenes.ToArray()) if (d.loaded) Unload(d);
            var file = Path.Combine(Application.dataPath, "Scenes", name + ".unity");
            var data = Add(name, File.Exists(file) ? file : nameOrPath);
            if (mode == LoadSceneMode.Single) s_Active = data.handle;
            if (index < 0) Debug.LogWarning($"Scene '{name}' is not in Player.Scenes (the build list).");
            List<GameObject> roots;
            if (File.Exists(file)) roots = Views.Load(file, data.handle);
            else { Debug.Log($"Scene '{name}' has no view file ({file}): loaded empty."); roots = new List<GameObject>(); }
            foreach (var r in roots) Lifecycle.Refresh(r);
            sceneLoaded?.Invoke(new Scene(data.handle), mode);
        }

        static void Unload(Data d)
        {
            if (d == null || !d.loaded) return;
            foreach (var go in Roots(d.handle).ToList()) Object.DestroyNow(go);
            d.loaded = false;
            s_Scenes.Remove(d);
        }

        internal static void ResetAll() { s_Scenes.Clear(); s_Pending.Clear(); s_Active = 0; s_DontDestroy = null; }
    }
}

namespace UnityEngine
{
    // The view loader: builds GameObjects from a plain view file (scene or prefab).
    internal static class Views
    {
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();
        // One component of a view line: "Type" or "Type {field=value; field=value}".
        static readonly Regex s_Component = new Regex(@"([^,{]+)(?:\{([^}]*)\})?");
        // The player always loads the game's scripts (Assembly-CSharp) before its first scene.
        static Views() { try { Assembly.Load("Assembly-CSharp"); } catch (System.IO.FileNotFoundException) { } }

        internal static Type ResolveType(string name)
        {
            if (s_Types.TryGetValue(name, out var t)) return t;
            var asms = AppDomain.CurrentDomain.GetAssemblies();
            foreach (var a in asms) if ((t = a.GetType(name)) != null) break;
            if (t == null)
                foreach (var a in asms)
                {
                    Type[] types;
                    try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                    t = types.FirstOrDefault(x => x.Name == name && typeof(Object).IsAssignableFrom(x));
                    if (t != null) break;
                }
            return s_Types[name] = t;
        }

        // Returns the root objects, with their components added but no lifecycle message sent yet.
        internal static List<GameObject> Load(string file, int sceneHandle)
        {
            var nodes = new Dictionary<string, GameObject>();
            var roots = new List<GameObject>();
            var fields = new List<(Component, string)>();
            GameObject.s_NewObjectScene = sceneHandle;
            try
            {
                using (Lifecycle.Suspend())
                {
                    foreach (var raw in File.ReadAllLines(file))
                    {
                        var line = raw.Trim();
                        if (line.Length == 0 || line.StartsWith("#")) continue;
                        var colon = line.IndexOf(':');
                        var path = (colon < 0 ? line : line.Substring(0, colon)).Trim().Trim('/');
                        var go = Node(path, nodes, roots);
                        if (colon < 0) continue;
                        foreach (Match m in s_Component.Matches(line.Substring(colon + 1)))
                        {
                            var n = m.Groups[1].Value.Trim();
                            if (n.Length == 0) continue;
                            var type = ResolveType(n);
                            if (type == null || !typeof(Component).IsAssignableFrom(type)) { Debug.LogWarning($"View {Path.GetFileName(file)}: unknown component type '{n}' on '{path}'."); continue; }
                            var c = typeof(Transform).IsAssignableFrom(type) ? go.GetComponent(type) : null;
                            if (c == null) c = go.AddComponent(type);
                            if (m.Groups[2].Success) fields.Add((c, m.Groups[2].Value));
                        }
                    }
                    // Serialized fields are set once every node exists (a reference may name a later node), before Awake.
                    foreach (var (c, assigns) in fields) Assign(c, assigns, nodes, Resources.Load, file);
                }
            }
            finally { GameObject.s_NewObjectScene = null; }
            return roots;
        }

        // Sets "field=value; field=value" on a component or asset; "info.distance" is a member of its [Serializable] class field "info".
        static void Assign(object c, string assigns, Dictionary<string, GameObject> nodes, Func<string, Type, Object> asset, string file)
        {
            foreach (var a in assigns.Split(';'))
            {
                var eq = a.IndexOf('=');
                if (eq < 0) continue;
                string key = a.Substring(0, eq).Trim(), text = a.Substring(eq + 1).Trim();
                var names = key.Split('.');
                var o = c;
                for (int i = 0; i < names.Length - 1 && o != null; i++) o = Object.FieldsOf(o.GetType()).FirstOrDefault(x => x.Name == names[i] && Object.IsSerialized(x))?.GetValue(o);
                var name = names[names.Length - 1];
                var f = o == null ? null : Object.FieldsOf(o.GetType()).FirstOrDefault(x => x.Name == name && Object.IsSerialized(x));
                // the engine's own components (BoxCollider.isTrigger ...) keep their serialized state in properties here
                var p = o != null && o.GetType().Assembly == typeof(Component).Assembly ? o.GetType().GetProperty(name) : null;
                if (f != null) f.SetValue(o, Value(f.FieldType, text, nodes, asset));
                else if (p != null && p.CanWrite) p.SetValue(o, Value(p.PropertyType, text, nodes, asset));
                else Debug.LogWarning($"View {Path.GetFileName(file)}: {c.GetType().Name} has no serialized field '{key}'.");
            }
        }

        // An .asset view: one ScriptableObject, its class and fields written as a view line writes a component's
        // ("SpriteAtlasProxy {sprs=a.png b.png; tex=atlas.png}"); an asset field names an asset that near finds.
        internal static ScriptableObject Asset(string file, Func<string, Type, Object> near)
        {
            var line = File.ReadAllLines(file).Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0 && !l.StartsWith("#"));
            if (line == null) return null;
            var m = s_Component.Match(line);
            return ScriptableObject.CreateInstance(ResolveType(m.Groups[1].Value.Trim()), so => { if (m.Groups[2].Success) Assign(so, m.Groups[2].Value, null, near, file); });
        }

        // A field's value as a scene holds it: a node of the same view (the GameObject, or its component of the field's type), an asset
        // (an array of them: their names apart by spaces), an enum name, a vector ("x y"), a number, a bool or a string.
        static object Value(Type type, string text, Dictionary<string, GameObject> nodes, Func<string, Type, Object> asset)
        {
            if (type == typeof(GameObject)) return nodes[text];
            if (typeof(Component).IsAssignableFrom(type)) return nodes[text].GetComponent(type);
            if (typeof(Object).IsAssignableFrom(type)) return asset(text, type);
            var words = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (type.IsArray && typeof(Object).IsAssignableFrom(type.GetElementType()))
            {
                var items = Array.CreateInstance(type.GetElementType(), words.Length);
                for (int i = 0; i < words.Length; i++) items.SetValue(Value(type.GetElementType(), words[i], nodes, asset), i);
                return items;
            }
            if (type.IsEnum) return Enum.Parse(type, text);
            if (type == typeof(Vector2)) return new Vector2(float.Parse(words[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
            return Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        static GameObject Node(string path, Dictionary<string, GameObject> nodes, List<GameObject> roots)
        {
            if (nodes.TryGetValue(path, out var go)) return go;
            var slash = path.LastIndexOf('/');
            go = new GameObject(slash < 0 ? path : path.Substring(slash + 1));
            if (slash < 0) roots.Add(go);
            else go.m_Transform.SetParent(Node(path.Substring(0, slash), nodes, roots).m_Transform, false);
            return nodes[path] = go;
        }
    }
}
