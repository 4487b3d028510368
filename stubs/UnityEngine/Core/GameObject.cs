// Stand-in for UnityEngine.GameObject, Component and Behaviour: components, active state, tags, layers, Find.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal int m_SceneHandle;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, bare: true) { m_SceneHandle = s_NewObjectScene ?? SceneManager.ActiveHandle; AddComponent(typeof(Transform)); }
        public GameObject(string name, params Type[] components) : this(name) { foreach (var t in components) AddComponent(t); }
        internal GameObject(string name, bool bare) { m_Name = name; }
        internal static int? s_NewObjectScene;

        public Transform transform => m_Transform;
        public bool activeSelf => m_ActiveSelf;
        public bool activeInHierarchy { get { for (var t = m_Transform; t != null; t = t.m_Parent) if (!t.m_GameObject.m_ActiveSelf) return false; return !m_Dead; } }
        public void SetActive(bool value) { if (m_ActiveSelf == value) return; m_ActiveSelf = value; Lifecycle.Refresh(this); }
        [Obsolete] public void SetActiveRecursively(bool state) { foreach (Transform t in Collect(typeof(Transform), true, false)) t.m_GameObject.m_ActiveSelf = state; Lifecycle.Refresh(this); }
        /// <summary>
        /// Any string is accepted; Unity rejects a tag that is not defined.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// A plain string compare, so a tag that is not defined just gives false here, where Unity
        /// also reports an error.
        /// </summary>
        public bool CompareTag(string tag) => this.tag == tag;
        /// <summary>
        /// Any int is stored; Unity accepts only layers 0 to 31 and reports an error otherwise.
        /// </summary>
        public int layer { get; set; }
        public bool isStatic { get; set; }
        public Scene scene => new Scene(RootGO.m_SceneHandle);
        internal GameObject RootGO { get { var t = m_Transform; while (t?.m_Parent != null) t = t.m_Parent; return t?.m_GameObject ?? this; } }
        internal bool InScene => SceneManager.IsLoadedHandle(RootGO.m_SceneHandle);

        public Component AddComponent(Type componentType)
        {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract) { Debug.LogError($"AddComponent: '{componentType}' is not a component type."); return null; }
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (rc.m_Type0 != null && GetComponent(rc.m_Type0) == null) AddComponent(rc.m_Type0);
            var c = (Component)Activator.CreateInstance(componentType, nonPublic: true);
            c.m_GameObject = this;
            InitSerialized(c);
            // A second Transform takes the first one's slot here; Unity refuses to add a second
            // plain Transform and swaps one out only for a RectTransform.
            if (c is Transform t)
            {
                var old = m_Transform;
                m_Transform = t;
                if (old != null) { t.TakeOver(old); m_Components[m_Components.IndexOf(old)] = t; old.m_Dead = true; }
                else m_Components.Insert(0, t);
            }
            else m_Components.Add(c);
            Component.s_Components.Add(c);
            Lifecycle.Refresh(c);
            return c;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type) { foreach (var c in m_Components) if (type.IsInstanceOfType(c)) return c; return null; }
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(string type) { foreach (var c in m_Components) if (c.GetType().Name == type || c.GetType().FullName == type) return c; return null; }
        public Component[] GetComponents(Type type) => m_Components.FindAll(type.IsInstanceOfType).ToArray();
        public void GetComponents(Type type, List<Component> results) { results.Clear(); results.AddRange(GetComponents(type)); }
        public T[] GetComponents<T>() => Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c);

        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);
        public Component GetComponentInChildren(Type type, bool includeInactive) { var a = Collect(type, includeInactive, true); return a.Count > 0 ? a[0] : null; }
        public T GetComponentInChildren<T>() => (T)(object)GetComponentInChildren(typeof(T), false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        public Component[] GetComponentsInChildren(Type type) => Collect(type, false, false).ToArray();
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) => Collect(type, includeInactive, false).ToArray();
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => Collect(typeof(T), includeInactive, false).ConvertAll(c => (T)(object)c).ToArray();
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }
        public Component GetComponentInParent(Type type)
        {
            for (var t = m_Transform; t != null; t = t.m_Parent)
                if (t.m_GameObject.activeInHierarchy) { var c = t.m_GameObject.GetComponent(type); if (c != null) return c; }
            return null;
        }
        public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));

        List<Component> Collect(Type type, bool includeInactive, bool firstOnly)
        {
            var res = new List<Component>();
            void Walk(GameObject g)
            {
                if (!includeInactive && !g.activeInHierarchy) return;
                foreach (var c in g.m_Components) if (type.IsInstanceOfType(c)) { res.Add(c); if (firstOnly) return; }
                foreach (var ch in g.m_Transform.m_Children) { if (firstOnly && res.Count > 0) return; Walk(ch.m_GameObject); }
            }
            Walk(this);
            return res;
        }

        // Find by name or path over the active objects of the loaded scenes.
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            var rootOnly = name.StartsWith("/");
            var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (var go in SceneManager.AllRoots())
            {
                if (parts.Length == 1)
                {
                    if (go.m_Name == parts[0] && go.activeInHierarchy) return go;
                    if (rootOnly) continue;
                    var hit = FindDeep(go.m_Transform, parts[0]);
                    if (hit != null) return hit;
                }
                else if (go.m_Name == parts[0] && go.activeInHierarchy)
                {
                    var t = go.m_Transform.Find(parts[1]);
                    if (t != null && t.m_GameObject.activeInHierarchy) return t.m_GameObject;
                }
            }
            if (!rootOnly && parts.Length == 2)
                foreach (var go in SceneManager.AllRoots())
                    foreach (var c in go.Collect(typeof(Transform), false, false))
                        if (c.m_GameObject.m_Name == parts[0] && c != go.m_Transform) { var t = ((Transform)c).Find(parts[1]); if (t != null && t.m_GameObject.activeInHierarchy) return t.m_GameObject; }
            return null;
        }
        static GameObject FindDeep(Transform t, string name)
        {
            foreach (var ch in t.m_Children)
            {
                if (!ch.m_GameObject.m_ActiveSelf) continue;
                if (ch.m_GameObject.m_Name == name) return ch.m_GameObject;
                var hit = FindDeep(ch, name);
                if (hit != null) return hit;
            }
            return null;
        }
        /// <summary>
        /// Goes through FindGameObjectsWithTag, so a tag that is not defined gives null here; Unity
        /// throws for it.
        /// </summary>
        public static GameObject FindWithTag(string tag) { var a = FindGameObjectsWithTag(tag); return a.Length > 0 ? a[0] : null; }
        /// <summary>
        /// A tag that is not defined gives an empty array here; Unity throws a UnityException for
        /// it.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var res = new List<GameObject>();
            foreach (var go in SceneManager.AllRoots())
                foreach (Transform t in go.Collect(typeof(Transform), false, false)) if (t.m_GameObject.tag == tag) res.Add(t.m_GameObject);
            return res.ToArray();
        }

        internal void DestroyHierarchy(bool detach)
        {
            if (m_Dead) return;
            if (detach && m_Transform?.m_Parent != null) { m_Transform.m_Parent.m_Children.Remove(m_Transform); m_Transform.m_Parent = null; }
            foreach (var c in m_Components.ToArray()) if (c.m_OnEnabled) { c.m_OnEnabled = false; Lifecycle.Send(c, "OnDisable"); }
            foreach (var ch in m_Transform.m_Children.ToArray()) ch.m_GameObject.DestroyHierarchy(false);
            foreach (var c in m_Components.ToArray()) Lifecycle.Remove(c, false);
            foreach (var c in m_Components) c.m_Dead = true;
            m_Components.Clear();
            m_Dead = true;
        }
    }

    public partial class Component : Object
    {
        internal static readonly List<Component> s_Components = new List<Component>();
        internal GameObject m_GameObject;
        internal bool m_Awoken, m_OnEnabled, m_Started;
        internal virtual void ResetForClone() { m_Awoken = m_OnEnabled = m_Started = false; }

        public GameObject gameObject => m_GameObject;
        public Transform transform => m_GameObject?.m_Transform;
        public bool CompareTag(string tag) => m_GameObject.CompareTag(tag);
        public Component GetComponent(Type type) => m_GameObject.GetComponent(type);
        public T GetComponent<T>() => m_GameObject.GetComponent<T>();
        public T[] GetComponents<T>() => m_GameObject.GetComponents<T>();
        public T GetComponentInChildren<T>() => m_GameObject.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => m_GameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>() => m_GameObject.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => m_GameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => m_GameObject.GetComponentInParent<T>();
    }

    public partial class Behaviour : Component
    {
        internal bool m_Enabled = true;
        public bool enabled { get => m_Enabled; set { if (m_Enabled == value) return; m_Enabled = value; if (m_GameObject != null) Lifecycle.Refresh(this); } }
        public bool isActiveAndEnabled => m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy;
    }
}
