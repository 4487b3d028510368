// Stand-in for the JSONObject asset (Defective Studios): a parsed JSON node; Newtonsoft.Json reads the text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

public class JSONObject
{
    public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL, BAKED }

    public Type type = Type.NULL;
    public List<JSONObject> list;
    public List<string> keys;
    public string str;
    public double n;
    public long i;
    public bool b;

    public JSONObject() { }
    // Text that is not JSON gives a NULL node (strict or not: the stand-in does not guess).
    public JSONObject(string str, bool strict = false)
    {
        try
        {
            using var r = new JsonTextReader(new StringReader(str ?? "")) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Double };
            if (r.Read()) Fill(this, r);
        }
        catch (JsonException) { type = Type.NULL; list = null; keys = null; }
    }

    static void Fill(JSONObject o, JsonReader r)
    {
        switch (r.TokenType)
        {
            case JsonToken.StartObject:
                o.type = Type.OBJECT; o.list = new List<JSONObject>(); o.keys = new List<string>();
                while (r.Read() && r.TokenType != JsonToken.EndObject) { o.keys.Add((string)r.Value); r.Read(); var c = new JSONObject(); Fill(c, r); o.list.Add(c); }
                break;
            case JsonToken.StartArray:
                o.type = Type.ARRAY; o.list = new List<JSONObject>();
                while (r.Read() && r.TokenType != JsonToken.EndArray) { var c = new JSONObject(); Fill(c, r); o.list.Add(c); }
                break;
            case JsonToken.Integer: case JsonToken.Float:
                o.type = Type.NUMBER; o.n = Convert.ToDouble(r.Value, CultureInfo.InvariantCulture); o.i = (long)o.n; break;
            case JsonToken.String: o.type = Type.STRING; o.str = (string)r.Value; break;
            case JsonToken.Boolean: o.type = Type.BOOL; o.b = (bool)r.Value; break;
            default: o.type = Type.NULL; break;
        }
    }

    public override string ToString()
    {
        var sw = new StringWriter(CultureInfo.InvariantCulture);
        using (var w = new JsonTextWriter(sw)) Write(w, this);
        return sw.ToString();
    }
    static void Write(JsonWriter w, JSONObject o)
    {
        switch (o.type)
        {
            case Type.OBJECT: w.WriteStartObject(); for (int k = 0; k < o.list.Count; k++) { w.WritePropertyName(o.keys[k]); Write(w, o.list[k]); } w.WriteEndObject(); break;
            case Type.ARRAY: w.WriteStartArray(); foreach (var c in o.list) Write(w, c); w.WriteEndArray(); break;
            case Type.STRING: w.WriteValue(o.str); break;
            case Type.NUMBER: if (o.n == o.i) w.WriteValue(o.i); else w.WriteValue(o.n); break;
            case Type.BOOL: w.WriteValue(o.b); break;
            case Type.BAKED: w.WriteRawValue(o.str); break;
            default: w.WriteNull(); break;
        }
    }
}
