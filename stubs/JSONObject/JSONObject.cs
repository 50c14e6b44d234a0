// Stand-in for the JSONObject script library: a JSON tree that parses text (through System.Text.Json) and prints it.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;

public class JSONObject
{
    public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL, Object = OBJECT, Array = ARRAY }

    public Type type;
    public List<JSONObject> list = new List<JSONObject>();
    public List<string> KeyList = new List<string>();
    public string str;
    public double n;
    public bool b;
    public int i { get { return (int)n; } }
    public float f { get { return (float)n; } }

    public static JSONObject obj { get { return new JSONObject { type = Type.OBJECT }; } }
    public static JSONObject arr { get { return new JSONObject { type = Type.ARRAY }; } }

    public JSONObject() { }

    public JSONObject(string text)
    {
        using (JsonDocument doc = JsonDocument.Parse(text, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
            Load(doc.RootElement);
    }

    void Load(JsonElement e)
    {
        switch (e.ValueKind)
        {
            case JsonValueKind.String: type = Type.STRING; str = e.GetString(); break;
            case JsonValueKind.Number: type = Type.NUMBER; n = e.GetDouble(); break;
            case JsonValueKind.True: case JsonValueKind.False: type = Type.BOOL; b = e.GetBoolean(); break;
            case JsonValueKind.Array:
                type = Type.ARRAY;
                foreach (JsonElement c in e.EnumerateArray()) { JSONObject j = new JSONObject(); j.Load(c); list.Add(j); }
                break;
            case JsonValueKind.Object:
                type = Type.OBJECT;
                foreach (JsonProperty p in e.EnumerateObject()) { JSONObject j = new JSONObject(); j.Load(p.Value); SetField(p.Name, j); }
                break;
        }
    }

    /// <summary>A missing key gives a NULL node (0, false, null string, empty list), not added to this object.</summary>
    public JSONObject this[string key]
    {
        // In this stub a missing key, or a lookup on a node that is not an object, gives a fresh
        // NULL node, whereas the JSONObject library's GetField and string indexer give null.
        get { int k = KeyList.IndexOf(key); return k < 0 ? new JSONObject() : list[k]; }
    }

    public JSONObject this[int index] { get { return list[index]; } }

    public JSONObject GetField(string key) { return this[key]; }

    public List<JSONObject> GetList(string key) { return this[key].list; }

    public void Add(JSONObject value) { list.Add(value); }

    public void SetField(string key, JSONObject value)
    {
        int k = KeyList.IndexOf(key);
        if (k < 0) { KeyList.Add(key); list.Add(value); }
        else list[k] = value;
    }

    public void SetField(string key, string value) { SetField(key, value == null ? new JSONObject() : new JSONObject { type = Type.STRING, str = value }); }
    public void SetField(string key, double value) { SetField(key, new JSONObject { type = Type.NUMBER, n = value }); }
    public void SetField(string key, bool value) { SetField(key, new JSONObject { type = Type.BOOL, b = value }); }

    double Number()
    {
        double d;
        if (type == Type.NUMBER) return n;
        if (type == Type.BOOL) return b ? 1 : 0;
        return type == Type.STRING && double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
    }

    public int asInt() { return (int)Number(); }
    public float asFloat() { return (float)Number(); }
    public bool asBool() { bool v; return type == Type.BOOL ? b : type == Type.STRING && bool.TryParse(str, out v) ? v : Number() != 0; }
    public string asString() { return type == Type.STRING ? str : type == Type.NULL ? "" : ToString(); }

    public override string ToString()
    {
        switch (type)
        {
            case Type.STRING: return JsonSerializer.Serialize(str);
            case Type.NUMBER: return n.ToString("R", CultureInfo.InvariantCulture);
            case Type.BOOL: return b ? "true" : "false";
            case Type.ARRAY: return "[" + string.Join(",", list) + "]";
            case Type.OBJECT: return "{" + string.Join(",", KeyList.Select((k, j) => JsonSerializer.Serialize(k) + ":" + list[j])) + "}";
        }
        return "null";
    }
}
