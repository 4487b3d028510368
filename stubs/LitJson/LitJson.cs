// Stand-in for LitJson (JsonData, JsonMapper, JsonType): a JSON tree of its own; Newtonsoft.Json reads and writes the text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace LitJson
{
    public enum JsonType { None, Object, Array, String, Int, Long, Double, Boolean }

    public class JsonException : Exception { public JsonException(string message, Exception inner = null) : base(message, inner) { } }

    public class JsonData : IEnumerable
    {
        JsonType type;
        object value;
        Dictionary<string, JsonData> obj;
        List<JsonData> list;

        public JsonData() { }
        public JsonData(bool v) { type = JsonType.Boolean; value = v; }
        public JsonData(int v) { type = JsonType.Int; value = v; }
        public JsonData(long v) { type = JsonType.Long; value = v; }
        public JsonData(double v) { type = JsonType.Double; value = v; }
        public JsonData(string v) { type = JsonType.String; value = v; }

        public void SetJsonType(JsonType t)
        {
            if (t == type) return;
            type = t; obj = null; list = null;
            value = t switch { JsonType.Object => obj = new Dictionary<string, JsonData>(), JsonType.Array => list = new List<JsonData>(), JsonType.String => "", JsonType.Int => 0, JsonType.Long => 0L, JsonType.Double => 0.0, JsonType.Boolean => false, _ => (object)null };
        }
        public bool IsDouble => type == JsonType.Double;

        Dictionary<string, JsonData> Obj { get { if (type == JsonType.None) SetJsonType(JsonType.Object); return obj ?? throw new InvalidOperationException("Instance of JsonData is not a dictionary"); } }
        List<JsonData> List { get { if (type == JsonType.None) SetJsonType(JsonType.Array); return list ?? throw new InvalidOperationException("Instance of JsonData is not a list"); } }

        public ICollection<string> Keys => Obj.Keys;
        public JsonData this[string key] { get => Obj[key]; set => Obj[key] = value; }
        /// <summary>
        /// Enumerating a JsonData that holds nothing yet turns it into an empty array here and
        /// yields nothing, whereas LitJson throws InvalidOperationException for an instance that is
        /// neither an object nor an array.
        /// </summary>
        public IEnumerator GetEnumerator() => type == JsonType.Object ? (IEnumerator)obj.GetEnumerator() : List.GetEnumerator();

        public static implicit operator JsonData(bool v) => new JsonData(v);
        public static implicit operator JsonData(int v) => new JsonData(v);
        public static implicit operator JsonData(long v) => new JsonData(v);
        public static implicit operator JsonData(double v) => new JsonData(v);
        public static implicit operator JsonData(string v) => new JsonData(v);
        T As<T>(JsonType t) => type == t ? (T)value : throw new InvalidCastException("Instance of JsonData doesn't hold a " + t);
        public static explicit operator bool(JsonData d) => d.As<bool>(JsonType.Boolean);
        public static explicit operator int(JsonData d) => d.As<int>(JsonType.Int);
        public static explicit operator long(JsonData d) => d.type == JsonType.Int ? (int)d.value : d.As<long>(JsonType.Long);
        public static explicit operator double(JsonData d) => d.As<double>(JsonType.Double);
        public static explicit operator string(JsonData d) => d?.As<string>(JsonType.String);

        public string ToJson()
        {
            var sw = new StringWriter(CultureInfo.InvariantCulture);
            using (var w = new JsonTextWriter(sw)) Write(w, this);
            return sw.ToString();
        }
        static void Write(JsonWriter w, JsonData d)
        {
            if (d == null) { w.WriteNull(); return; }
            switch (d.type)
            {
                case JsonType.Object: w.WriteStartObject(); foreach (var kv in d.obj) { w.WritePropertyName(kv.Key); Write(w, kv.Value); } w.WriteEndObject(); break;
                case JsonType.Array: w.WriteStartArray(); foreach (var e in d.list) Write(w, e); w.WriteEndArray(); break;
                case JsonType.None: w.WriteNull(); break;
                default: w.WriteValue(d.value); break;
            }
        }
        /// <summary>
        /// Int, Long and Double values are formatted with the invariant culture here; LitJson's
        /// ToString uses the current culture.
        /// </summary>
        public override string ToString() => type switch
        {
            JsonType.Object => "JsonData object", JsonType.Array => "JsonData array", JsonType.None => "Uninitialized JsonData",
            JsonType.Boolean => (bool)value ? "True" : "False", _ => Convert.ToString(value, CultureInfo.InvariantCulture)
        };

        internal static JsonData Read(JsonReader r)
        {
            switch (r.TokenType)
            {
                case JsonToken.StartObject:
                    var o = new JsonData(); o.SetJsonType(JsonType.Object);
                    while (r.Read() && r.TokenType != JsonToken.EndObject) { var k = (string)r.Value; r.Read(); o.obj[k] = Read(r); }
                    return o;
                case JsonToken.StartArray:
                    var a = new JsonData(); a.SetJsonType(JsonType.Array);
                    while (r.Read() && r.TokenType != JsonToken.EndArray) a.list.Add(Read(r));
                    return a;
                case JsonToken.Integer:
                    var n = Convert.ToDecimal(r.Value, CultureInfo.InvariantCulture);
                    return n >= int.MinValue && n <= int.MaxValue ? new JsonData((int)n) : n >= long.MinValue && n <= long.MaxValue ? new JsonData((long)n) : new JsonData((double)n);
                case JsonToken.Float: return new JsonData(Convert.ToDouble(r.Value, CultureInfo.InvariantCulture));
                case JsonToken.String: return new JsonData((string)r.Value);
                case JsonToken.Boolean: return new JsonData((bool)r.Value);
                case JsonToken.Null: case JsonToken.Undefined: return null;
                default: throw new JsonException("Unexpected token " + r.TokenType);
            }
        }
    }

    public static class JsonMapper
    {
        public static JsonData ToObject(string json)
        {
            try
            {
                using var r = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Double };
                if (!r.Read()) return null;
                var d = JsonData.Read(r);
                if (r.Read()) throw new JsonException("Unexpected text after the JSON value");
                return d;
            }
            catch (JsonReaderException e) { throw new JsonException(e.Message, e); }
        }
        /// <summary>
        /// Matching JSON names to fields and properties, and converting values, follow
        /// Newtonsoft.Json's defaults (names match regardless of case, and attributes such as
        /// JsonProperty apply), not LitJson's own mapping rules.
        /// </summary>
        public static T ToObject<T>(string json)
        {
            try { return JsonConvert.DeserializeObject<T>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }); }
            catch (Newtonsoft.Json.JsonException e) { throw new JsonException(e.Message, e); }
        }
    }
}
