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

        /// <summary>
        /// Settable here, with a default of 2000; in Unity a shader's render queue is read-only.
        /// </summary>
        public int renderQueue { get; set; } = 2000;
        /// <summary>
        /// Always true here; Unity gives false when the shader cannot run on the current GPU.
        /// </summary>
        public bool isSupported => true;
        public static int globalMaximumLOD { get; set; } = int.MaxValue;

        /// <summary>
        /// Any non-null name gets a shader, made on first use and reused after; Unity returns null
        /// when no shader of that name exists.
        /// </summary>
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
        public static void SetGlobalVector(string name, Vector4 v) => globals.Set(PropertyToID(name), v);
        public static void SetGlobalTexture(string name, Texture v) => globals.Set(PropertyToID(name), v);
        public static float GetGlobalFloat(string name) => globals.Get<float>(PropertyToID(name));
        public static Vector4 GetGlobalVector(string name) => globals.Get<Vector4>(PropertyToID(name));
        public static Texture GetGlobalTexture(string name) => globals.Get<Texture>(PropertyToID(name));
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
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }

        /// <summary>
        /// True once a value has been set under the name; Unity instead answers whether the
        /// material's shader declares the property.
        /// </summary>
        public bool HasProperty(string name) => props.Has(Shader.PropertyToID(name));
        public void SetFloat(string name, float v) => props.Set(Shader.PropertyToID(name), v);
        public float GetFloat(string name) => props.Get<float>(Shader.PropertyToID(name));
        public void SetColor(string name, Color v) => props.Set(Shader.PropertyToID(name), v);
        public Color GetColor(string name) => props.Get<Color>(Shader.PropertyToID(name));
        public void SetTexture(string name, Texture v) => props.Set(Shader.PropertyToID(name), v);
        public Texture GetTexture(string name) => props.Get<Texture>(Shader.PropertyToID(name));
    }

    public sealed class MaterialPropertyBlock
    {
        internal readonly PropertySheet props = new PropertySheet();
        public void Clear() => props.Values.Clear();
        public void SetFloat(string name, float v) => props.Set(Shader.PropertyToID(name), v);
        public float GetFloat(string name) => props.Get<float>(Shader.PropertyToID(name));
        public void SetColor(string name, Color v) => props.Set(Shader.PropertyToID(name), v);
    }
}
