// Stand-in for UnityEngine.Object: instance ids, names, Unity's fake null, Destroy at end of frame, Instantiate, the live-object registry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        static int s_NextId;
        internal static readonly List<Object> s_All = new List<Object>();
        internal static readonly List<(Object obj, float at)> s_ToDestroy = new List<(Object, float)>();
        int m_InstanceID;
        internal string m_Name = "";
        internal bool m_Dead;

        public Object() { m_InstanceID = ++s_NextId; s_All.Add(this); }

        public int GetInstanceID() => m_InstanceID;
        public string name
        {
            get => this is Component c && c.m_GameObject != null ? c.m_GameObject.m_Name : m_Name;
            set { if (this is Component c && c.m_GameObject != null) c.m_GameObject.m_Name = value; else m_Name = value; }
        }
        public override string ToString() => m_Dead ? "null" : $"{name} ({GetType().FullName})";
        public override bool Equals(object other) => other is Object o ? this == o : other == null && m_Dead;
        public override int GetHashCode() => m_InstanceID;

        static bool IsNull(Object o) => o is null || o.m_Dead;
        public static bool operator ==(Object x, Object y) => IsNull(x) || IsNull(y) ? IsNull(x) && IsNull(y) : ReferenceEquals(x, y);
        public static bool operator !=(Object x, Object y) => !(x == y);
        public static implicit operator bool(Object o) => !IsNull(o);

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            if (obj is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
            s_ToDestroy.Add((obj, Time.time + t));
        }
        public static void DestroyImmediate(Object obj) => DestroyNow(obj);

        internal static void DestroyNow(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is GameObject go) go.DestroyHierarchy(true);
            else if (obj is Component c && c.m_GameObject != null)
            {
                if (c is Transform) { c.m_GameObject.DestroyHierarchy(true); return; }
                Lifecycle.Remove(c);
                c.m_GameObject.m_Components.Remove(c);
            }
            else obj.m_Dead = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.m_GameObject;
            if (IsNull(go)) return;
            var root = go.transform.root.m_GameObject;
            root.m_SceneHandle = SceneManagement.SceneManager.DontDestroyScene.m_Handle;
        }

        internal Object CloneShallow()
        {
            var c = (Object)MemberwiseClone();
            c.m_InstanceID = ++s_NextId;
            c.m_Dead = false;
            s_All.Add(c);
            return c;
        }

        // Instantiate: a GameObject (or a component's GameObject) clones its whole hierarchy; any other asset is copied shallowly.
        public static Object Instantiate(Object original) => Clone(original, null, false, null);
        public static Object Instantiate(Object original, Transform parent) => Clone(original, parent, false, null);
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) => Clone(original, parent, instantiateInWorldSpace, null);
        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, false, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent, false, null);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Clone(original, parent, worldPositionStays, null);

        internal static Object Clone(Object original, Transform parent, bool worldStays, Action<Transform> place)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var srcGo = original as GameObject ?? (original as Component)?.m_GameObject;
            if (srcGo is null)
            {
                var copy = original.CloneShallow();
                copy.m_Name = original.m_Name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject root;
            using (Lifecycle.Suspend())
            {
                root = CloneTree(srcGo, map);
                foreach (var kv in map) if (kv.Value is Component c) Remap(c, map);
                root.m_Name = srcGo.m_Name + "(Clone)";
                root.m_SceneHandle = SceneManagement.SceneManager.ActiveHandle;
                var t = root.m_Transform;
                if (parent != null)
                {
                    if (worldStays) { var p = srcGo.m_Transform.position; var r = srcGo.m_Transform.rotation; t.SetParent(parent, false); t.position = p; t.rotation = r; }
                    else t.SetParent(parent, false);
                }
                place?.Invoke(t);
            }
            Lifecycle.Refresh(root);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.m_Name, bare: true) { m_ActiveSelf = src.m_ActiveSelf, tag = src.tag, layer = src.layer, isStatic = src.isStatic };
            map[src] = go;
            foreach (var c in src.m_Components)
            {
                var cc = (Component)c.CloneShallow();
                cc.m_GameObject = go;
                cc.ResetForClone();
                go.m_Components.Add(cc);
                Component.s_Components.Add(cc);
                map[c] = cc;
                if (cc is Transform tr) go.m_Transform = tr;
            }
            foreach (var child in src.m_Transform.m_Children)
            {
                var cg = CloneTree(child.m_GameObject, map);
                cg.m_Transform.m_Parent = go.m_Transform;
                go.m_Transform.m_Children.Add(cg.m_Transform);
            }
            return go;
        }

        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();
        internal static FieldInfo[] FieldsOf(Type type)
        {
            if (s_Fields.TryGetValue(type, out var fs)) return fs;
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly || typeof(Object).IsAssignableFrom(f.FieldType)) list.Add(f);
            return s_Fields[type] = list.ToArray();
        }
        internal static bool IsSerialized(FieldInfo f) => (f.IsPublic && !f.IsNotSerialized) || f.IsDefined(typeof(SerializeField), false);

        // Points a cloned component's references into the original hierarchy at their clones; serialized arrays and lists get their own copies.
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            if (c is Transform) return;
            // References are remapped only in a component's own fields and in the elements of its
            // serialized arrays and lists. A reference held inside a nested [Serializable] class
            // is not remapped here. Unity, by contrast, remaps references anywhere in the cloned
            // serialized data.
            foreach (var f in FieldsOf(c.GetType()))
            {
                var v = f.GetValue(c);
                if (v is Object o) { if (map.TryGetValue(o, out var n)) f.SetValue(c, n); }
                else if (v is Array a && IsSerialized(f))
                {
                    var na = (Array)a.Clone();
                    for (int i = 0; i < na.Length; i++) if (na.GetValue(i) is Object e && map.TryGetValue(e, out var n)) na.SetValue(n, i);
                    f.SetValue(c, na);
                }
                else if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>) && IsSerialized(f))
                {
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var e in l) nl.Add(e is Object eo && map.TryGetValue(eo, out var n) ? n : e);
                    f.SetValue(c, nl);
                }
            }
        }

        // Unity's serializer leaves no null serialized string, array, List<T> or [Serializable] class (a new object, its own fields
        // started alike, 10 levels deep at most) on a new component or ScriptableObject.
        internal static void InitSerialized(object o, int depth = 0)
        {
            foreach (var f in FieldsOf(o.GetType()))
            {
                if (f.IsInitOnly || f.IsStatic || !IsSerialized(f) || f.GetValue(o) != null) continue;
                var ft = f.FieldType;
                if (ft == typeof(string)) f.SetValue(o, "");
                else if (ft.IsArray && ft.GetArrayRank() == 1) f.SetValue(o, Array.CreateInstance(ft.GetElementType(), 0));
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(o, Activator.CreateInstance(ft));
                else if (depth < 10 && ft.IsClass && !ft.IsAbstract && !ft.IsGenericType && ft.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(ft)
                    && ft.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                {
                    var v = Activator.CreateInstance(ft, nonPublic: true);
                    InitSerialized(v, depth + 1);
                    f.SetValue(o, v);
                }
            }
        }

        internal static void FlushDestroyed(bool all)
        {
            if (s_ToDestroy.Count > 0)
            {
                var due = s_ToDestroy.FindAll(d => all || d.at <= Time.time);
                s_ToDestroy.RemoveAll(d => all || d.at <= Time.time);
                foreach (var d in due) DestroyNow(d.obj);
            }
            s_All.RemoveAll(o => o.m_Dead);
            Component.s_Components.RemoveAll(o => o.m_Dead);
        }
    }
}
