using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

/// <summary>The stand-in's memory: collections of JSON objects, each under a key and an optional owner.</summary>
public sealed class Store
{
    private sealed record Entry(string? Owner, JsonObject Item);

    private readonly Dictionary<string, Dictionary<string, Entry>> _collections = new();
    private int _nextId = 100;

    private Dictionary<string, Entry> Collection(string name)
    {
        if (!_collections.TryGetValue(name, out var collection))
            _collections[name] = collection = new Dictionary<string, Entry>();
        return collection;
    }

    public List<JsonObject> List(string name, object? owner = null)
    {
        lock (_collections)
            return Collection(name).Values.Where(e => owner == null || e.Owner == Key(owner)).Select(e => e.Item).ToList();
    }

    public JsonObject? Get(string name, params object?[] key)
    {
        lock (_collections)
            return Collection(name).TryGetValue(Key(key), out var entry) ? entry.Item : null;
    }

    /// <summary>Keeps the item under its id, giving it one where it has none.</summary>
    public JsonObject Add(string name, JsonObject item, object? owner = null)
    {
        lock (_collections)
        {
            if (Key(Value(item, "id")) is "" or "0")
                Set(item, "id", _nextId++);
            return Put(name, item, owner, Value(item, "id"));
        }
    }

    /// <summary>Keeps the item under the key, as the owner's, or the earlier entry's owner where none is given.</summary>
    public JsonObject Put(string name, JsonObject item, object? owner, params object?[] key)
    {
        lock (_collections)
        {
            var collection = Collection(name);
            string k = Key(key);
            string? o = owner == null ? (collection.TryGetValue(k, out var old) ? old.Owner : null) : Key(owner);
            collection[k] = new Entry(o, item);
            return item;
        }
    }

    /// <summary>Replaces a kept item found by the values of the key properties; false where none is kept.</summary>
    public bool Save(string name, JsonObject item, params string[] keyProperties)
    {
        if (keyProperties.Length == 0) keyProperties = ["id"];
        object?[] key = keyProperties.Select(p => (object?)Value(item, p)).ToArray();
        lock (_collections)
        {
            if (!Collection(name).ContainsKey(Key(key))) return false;
            Put(name, item, null, key);
            return true;
        }
    }

    public bool Remove(string name, params object?[] key)
    {
        lock (_collections)
            return Collection(name).Remove(Key(key));
    }

    public string? OwnerOf(string name, params object?[] key)
    {
        lock (_collections)
            return Collection(name).TryGetValue(Key(key), out var entry) ? entry.Owner : null;
    }

    public int NextId()
    {
        lock (_collections) return _nextId++;
    }

    /// <summary>A property read without regard to case, as the client's serializers write either.</summary>
    public static JsonNode? Value(JsonObject item, string property)
        => item.FirstOrDefault(p => string.Equals(p.Key, property, StringComparison.OrdinalIgnoreCase)).Value;

    /// <summary>Whether the item's property holds the value, compared as keys are.</summary>
    public static bool Is(JsonObject item, string property, object? value) => Key(Value(item, property)) == Key(value);

    public static void Set(JsonObject item, string property, JsonNode? value)
    {
        string name = item.Select(p => p.Key).FirstOrDefault(k => string.Equals(k, property, StringComparison.OrdinalIgnoreCase)) ?? property;
        item[name] = value;
    }

    /// <summary>One key from several parts; numbers are written alike whether they came from a path or from JSON, text stays as it is.</summary>
    public static string Key(params object?[] parts) => string.Join("/", parts.Select(part => part switch
    {
        JsonValue v when v.GetValueKind() == JsonValueKind.String => v.GetValue<string>(),
        JsonValue v when v.GetValueKind() == JsonValueKind.Number => Number(v.ToJsonString()),
        JsonNode node => node.ToJsonString(),
        int or long or double or decimal => Number(Convert.ToString(part, CultureInfo.InvariantCulture)!),
        _ => Convert.ToString(part, CultureInfo.InvariantCulture) ?? "",
    }));

    private static string Number(string text) => double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
}

/// <summary>The answer shapes that the client code reads.</summary>
public static class Answer
{
    public static IResult Result(bool succeeded, object? data = null) => Results.Json(new { succeeded, data });

    /// <summary>A kept item in the Result wrapper: succeeded where one is kept.</summary>
    public static IResult ResultOf(JsonObject? item) => Result(item != null, item);

    public static IResult Found(object? item) => item == null ? Results.NotFound() : Results.Json(item);

    public static IResult Status(bool ok) => ok ? Results.Ok() : Results.NotFound();

    /// <summary>A document's bytes, computed from what was asked for.</summary>
    public static byte[] Document(string kind, JsonNode? request) => Encoding.UTF8.GetBytes($"{kind}:{request?.ToJsonString()}");

    public static IResult File(string kind, JsonNode? request) => Results.Json(new { data = Document(kind, request) });
}
