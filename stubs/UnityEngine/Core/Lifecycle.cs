// Stand-in for Unity's player loop: lifecycle messages by reflection, and the host entry `Player` (Boot, LoadFirstScene, Step, Reset).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal static class Lifecycle
    {
        static int s_Suspend;
        sealed class Resume : IDisposable { public void Dispose() => s_Suspend--; }
        internal static IDisposable Suspend() { s_Suspend++; return new Resume(); }

        static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
        // The first method of that name declared on the type or a base (any access level), taking no argument or one.
        internal static MethodInfo Method(Type type, string name)
        {
            if (s_Methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; m == null && t != null && t != typeof(Object); t = t.BaseType)
                foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && !mi.IsGenericMethodDefinition && mi.GetParameters().Length <= 1 && (m == null || mi.GetParameters().Length == 0)) m = mi;
            return s_Methods[(type, name)] = m;
        }

        internal static object Call(Object target, MethodInfo m, object arg)
        {
            try
            {
                var ps = m.GetParameters();
                var r = m.Invoke(target, ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
                if (r is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
                return r;
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException, target); }
            return null;
        }
        internal static void Send(Component c, string name, object arg = null)
        {
            var m = Method(c.GetType(), name);
            if (m != null) Call(c, m, arg);
        }

        internal static bool Live(GameObject go) => !go.m_Dead && go.activeInHierarchy && go.InScene;
        internal static bool Running(Component c) => !c.m_Dead && c.m_GameObject != null && (!(c is Behaviour b) || b.m_Enabled) && Live(c.m_GameObject);

        internal static void Refresh(GameObject go)
        {
            if (s_Suspend > 0 || go.m_Dead) return;
            bool live = Live(go);
            foreach (var c in go.m_Components.ToArray()) State(c, live);
            foreach (var ch in go.m_Transform.m_Children.ToArray()) Refresh(ch.m_GameObject);
        }
        internal static void Refresh(Component c) { if (s_Suspend == 0) State(c, Live(c.m_GameObject)); }

        static void State(Component c, bool live)
        {
            if (c.m_Dead) return;
            if (live && !c.m_Awoken) { c.m_Awoken = true; Send(c, "Awake"); live = Live(c.m_GameObject); }
            bool on = live && Running(c);
            if (on && !c.m_OnEnabled) { c.m_OnEnabled = true; Send(c, "OnEnable"); }
            else if (!on && c.m_OnEnabled) { c.m_OnEnabled = false; Send(c, "OnDisable"); }
            if (!live && c is MonoBehaviour mb) mb.StopAllCoroutines();
        }

        // kill false: the GameObject is going, and its components stay alive until each has had its OnDestroy.
        internal static void Remove(Component c, bool kill = true)
        {
            if (c.m_Dead) return;
            if (c.m_OnEnabled) { c.m_OnEnabled = false; Send(c, "OnDisable"); }
            if (c.m_Awoken) Send(c, "OnDestroy");
            if (c is MonoBehaviour mb) { mb.StopAllCoroutines(); MonoBehaviour.s_Invokes.RemoveAll(i => i.owner == mb); }
            c.m_Dead = kill;
        }

        internal static void Phase(string message)
        {
            foreach (var c in Component.s_Components.ToArray())
            {
                if (message == "Start" ? c.m_Started : !c.m_Started) continue;
                var m = Method(c.GetType(), message);
                if (message == "Start") { if (!Running(c)) continue; c.m_Started = true; }
                else if (m == null || !Running(c)) continue;
                if (m != null) Call(c, m, null);
            }
        }

        internal static void Broadcast(string message, object arg)
        {
            foreach (var c in Component.s_Components.ToArray())
                if (Running(c) && Method(c.GetType(), message) != null) Send(c, message, arg);
        }
    }

    // The host's entry: the only member here that is not Unity's API.
    public static class Player
    {
        public static bool QuitRequested { get; internal set; }
        public static float FrameTime { get; set; } = 1f / 30f;
        public static List<string> Scenes { get; set; } = new List<string>();
        public static event Action EndOfFrame;
        internal static readonly List<Action> s_NextStep = new List<Action>();

        public static void Boot(string gameFolder)
        {
            gameFolder = Path.GetFullPath(gameFolder);
            Application.dataPath = Path.Combine(gameFolder, "Data");
            Application.streamingAssetsPath = Path.Combine(Application.dataPath, "StreamingAssets");
            Application.persistentDataPath = Path.Combine(gameFolder, "Persistent");
            Application.temporaryCachePath = Path.Combine(gameFolder, "Temp");
            Directory.CreateDirectory(Application.persistentDataPath);
            Directory.CreateDirectory(Application.temporaryCachePath);
            Directory.SetCurrentDirectory(gameFolder);
            var dir = Path.Combine(Application.dataPath, "Scenes");
            if (Scenes.Count == 0 && Directory.Exists(dir))
            {
                var names = new List<string>();
                foreach (var f in Directory.GetFiles(dir, "*.unity")) names.Add(Path.GetFileNameWithoutExtension(f));
                names.Sort(StringComparer.Ordinal);
                Scenes = names;
            }
        }

        public static void LoadFirstScene(string name) => SceneManager.LoadNow(name, LoadSceneMode.Single);
        // The system's events as the player passes them on: the app paused or resumed, memory running low.
        public static void Pause(bool paused) => Lifecycle.Broadcast("OnApplicationPause", paused);
        public static void LowMemory() => Application.RaiseLowMemory();

        public static void Step()
        {
            Time.Advance(FrameTime);
            var due = s_NextStep.ToArray();
            s_NextStep.Clear();
            foreach (var a in due) a();
            Lifecycle.Phase("Start");
            // FixedUpdate runs exactly once per Step here, whatever FrameTime is, unlike Unity,
            // which runs it zero or more times a frame to keep pace with Time.fixedDeltaTime.
            Lifecycle.Phase("FixedUpdate");
            Physics.SendTriggerMessages();
            // As Unity's mouse events: a press over a collider seen by the main camera sends OnMouseDown to its scripts.
            if (Input.GetMouseButtonDown(0) && Camera.main is Camera cam && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out var hit))
                foreach (var c in hit.collider.GetComponents<MonoBehaviour>()) Lifecycle.Send(c, "OnMouseDown");
            Lifecycle.Phase("Update");
            MonoBehaviour.RunInvokes();
            MonoBehaviour.RunCoroutines(false);
            Lifecycle.Phase("LateUpdate");
            // OnGUI is called once per Step here, unlike Unity, which calls it at least twice a
            // frame (a layout and a repaint event) and once more for each input event.
            Lifecycle.Phase("OnGUI");
            Camera.RenderFrame();
            MonoBehaviour.RunCoroutines(true);
            // Due Destroy calls take effect here, after Camera.RenderFrame, so objects destroyed
            // during the frame are still drawn in it; Unity finishes them after the Update loop
            // and before rendering.
            Object.FlushDestroyed(false);
            SceneManager.RunPendingLoads();
            if (Application.s_Quit && !QuitRequested) { QuitRequested = true; Lifecycle.Broadcast("OnApplicationQuit", null); }
            EndOfFrame?.Invoke();
        }

        public static void Reset()
        {
            foreach (var o in Object.s_All.ToArray()) if (o is GameObject go && go.m_Transform?.m_Parent == null) Object.DestroyNow(go);
            foreach (var o in Object.s_All.ToArray()) Object.DestroyNow(o);
            Object.s_ToDestroy.Clear();
            Object.FlushDestroyed(true);
            MonoBehaviour.s_Coroutines.Clear();
            MonoBehaviour.s_Invokes.Clear();
            s_NextStep.Clear();
            SceneManager.ResetAll();
            Resources.s_Cache.Clear();
            AssetBundle.s_Loaded.Clear();
            QuitRequested = false;
            Application.s_Quit = false;
            Time.ResetAll();
        }
    }
}
