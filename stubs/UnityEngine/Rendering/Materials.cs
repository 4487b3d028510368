// Stand-in for Unity's Material, MaterialPropertyBlock and Shader (with its globals): properties kept by Shader.PropertyToID id; no shader ever runs.
using System.Collections.Generic;

namespace UnityEngine
{
    // Property values by id (names go through Shader.PropertyToID); shared by Material, MaterialPropertyBlock and Shader globals.
    internal sealed class PropertySheet
    {
        internal readonly Dictionary<int, object> Values = new Dictionary<int, object>();
        internal readonly HashSet<string> Keywords = new HashSet<string>();
        internal void Set(int id, object v) => Values[id] = v;
        internal T Get<T>(int id) => Values.TryGetValue(id, out var v) && v is T t ? t : default;
        internal bool Has(int id) => Values.ContainsKey(id);
        internal void CopyFrom(PropertySheet o)
        {
            Values.Clear(); Keywords.Clear();
            foreach (var kv in o.Values) Values[kv.Key] = kv.Value is System.Array a ? a.Clone() : kv.Value;
            Keywords.UnionWith(o.Keywords);
        }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
        static readonly PropertySheet globals = new PropertySheet();
        Shader() { }
        internal Shader(string shaderName) { name = shaderName; }

        public int renderQueue { get; set; } = 2000;
        public int maximumLOD { get; set; } = -1;
        public bool isSupported => true;
        public static int globalMaximumLOD { get; set; } = int.MaxValue;

        public static Shader Find(string name)
        {
            if (name == null) return null;
            if (!found.TryGetValue(name, out var s) || s == null) found[name] = s = new Shader(name);
            return s;
        }
        public static int PropertyToID(string name)
        {
            name ??= "";
            if (!ids.TryGetValue(name, out var id)) ids[name] = id = ids.Count + 1;
            return id;
        }
        public static void WarmupAllShaders() { }

        public static void SetGlobalFloat(string name, float v) => globals.Set(PropertyToID(name), v);
        public static void SetGlobalFloat(int id, float v) => globals.Set(id, v);
        public static void SetGlobalInt(string name, int v) => globals.Set(PropertyToID(name), (float)v);
        public static void SetGlobalVector(string name, Vector4 v) => globals.Set(PropertyToID(name), v);
        public static void SetGlobalVector(int id, Vector4 v) => globals.Set(id, v);
        public static void SetGlobalColor(string name, Color v) => globals.Set(PropertyToID(name), v);
        public static void SetGlobalTexture(string name, Texture v) => globals.Set(PropertyToID(name), v);
        public static void SetGlobalTexture(int id, Texture v) => globals.Set(id, v);
        public static void SetGlobalMatrix(string name, Matrix4x4 v) => globals.Set(PropertyToID(name), v);
        public static float GetGlobalFloat(string name) => globals.Get<float>(PropertyToID(name));
        public static int GetGlobalInt(string name) => (int)globals.Get<float>(PropertyToID(name));
        public static Vector4 GetGlobalVector(string name) => globals.Get<Vector4>(PropertyToID(name));
        public static Color GetGlobalColor(string name) => globals.Get<Color>(PropertyToID(name));
        public static Texture GetGlobalTexture(string name) => globals.Get<Texture>(PropertyToID(name));
        public static Matrix4x4 GetGlobalMatrix(string name) => globals.Get<Matrix4x4>(PropertyToID(name));
        public static void EnableKeyword(string k) => globals.Keywords.Add(k);
        public static void DisableKeyword(string k) => globals.Keywords.Remove(k);
        public static bool IsKeywordEnabled(string k) => globals.Keywords.Contains(k);
    }

    public class Material : Object
    {
        PropertySheet sheet = new PropertySheet();
        int owner, queue = -1;
        // Instantiate copies a Material shallowly (new instance id): the copy takes its own properties on first use.
        internal PropertySheet props { get { if (owner != GetInstanceID()) { var s = new PropertySheet(); s.CopyFrom(sheet); sheet = s; owner = GetInstanceID(); } return sheet; } }
        Material() { shader = Shader.Find(""); } // a blank material asset has a blank shader
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source) { CopyFrom(source); name = source.name; }

        internal void CopyFrom(Material source)
        {
            shader = source.shader; queue = source.queue; props.CopyFrom(source.props);
        }

        public Shader shader { get; set; }
        public int renderQueue { get => queue >= 0 ? queue : shader != null ? shader.renderQueue : 2000; set => queue = value; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public string[] shaderKeywords { get => new List<string>(props.Keywords).ToArray(); set { props.Keywords.Clear(); if (value != null) props.Keywords.UnionWith(value); } }

        public bool HasProperty(string name) => props.Has(Shader.PropertyToID(name));
        public bool HasProperty(int id) => props.Has(id);
        public void SetFloat(string name, float v) => props.Set(Shader.PropertyToID(name), v);
        public void SetFloat(int id, float v) => props.Set(id, v);
        public float GetFloat(string name) => props.Get<float>(Shader.PropertyToID(name));
        public float GetFloat(int id) => props.Get<float>(id);
        public void SetInt(string name, int v) => SetFloat(name, v);
        public int GetInt(string name) => (int)GetFloat(name);
        public void SetColor(string name, Color v) => props.Set(Shader.PropertyToID(name), v);
        public void SetColor(int id, Color v) => props.Set(id, v);
        public Color GetColor(string name) => props.Get<Color>(Shader.PropertyToID(name));
        public Color GetColor(int id) => props.Get<Color>(id);
        public void SetVector(string name, Vector4 v) => props.Set(Shader.PropertyToID(name), v);
        public void SetVector(int id, Vector4 v) => props.Set(id, v);
        public Vector4 GetVector(string name) => props.Get<Vector4>(Shader.PropertyToID(name));
        public Vector4 GetVector(int id) => props.Get<Vector4>(id);
        public void SetTexture(string name, Texture v) => props.Set(Shader.PropertyToID(name), v);
        public void SetTexture(int id, Texture v) => props.Set(id, v);
        public Texture GetTexture(string name) => props.Get<Texture>(Shader.PropertyToID(name));
        public Texture GetTexture(int id) => props.Get<Texture>(id);
        public void SetMatrix(string name, Matrix4x4 v) => props.Set(Shader.PropertyToID(name), v);
        public Matrix4x4 GetMatrix(string name) => props.Get<Matrix4x4>(Shader.PropertyToID(name));
        public void EnableKeyword(string k) => props.Keywords.Add(k);
        public void DisableKeyword(string k) => props.Keywords.Remove(k);
        public bool IsKeywordEnabled(string k) => props.Keywords.Contains(k);
        public void CopyPropertiesFromMaterial(Material m) => props.CopyFrom(m.props);
        public bool SetPass(int pass) => true;
    }

    public sealed class MaterialPropertyBlock
    {
        internal readonly PropertySheet props = new PropertySheet();
        public bool isEmpty => props.Values.Count == 0;
        public void Clear() => props.Values.Clear();
        public void SetFloat(string name, float v) => props.Set(Shader.PropertyToID(name), v);
        public void SetFloat(int id, float v) => props.Set(id, v);
        public float GetFloat(string name) => props.Get<float>(Shader.PropertyToID(name));
        public float GetFloat(int id) => props.Get<float>(id);
        public void SetColor(string name, Color v) => props.Set(Shader.PropertyToID(name), v);
        public void SetColor(int id, Color v) => props.Set(id, v);
        public Color GetColor(string name) => props.Get<Color>(Shader.PropertyToID(name));
        public void SetVector(string name, Vector4 v) => props.Set(Shader.PropertyToID(name), v);
        public Vector4 GetVector(string name) => props.Get<Vector4>(Shader.PropertyToID(name));
        public void SetTexture(string name, Texture v) => props.Set(Shader.PropertyToID(name), v);
        public Texture GetTexture(string name) => props.Get<Texture>(Shader.PropertyToID(name));
    }
}
