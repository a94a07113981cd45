// Stand-in for UnityEngine.JsonUtility, written for this project's scripts: no Unity here.
// Hands on to System.Text.Json, over public fields.
using System.Text.Json;

namespace UnityEngine;

public static class JsonUtility {

    private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

    public static string ToJson (object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

    public static T FromJson<T> (string json) => JsonSerializer.Deserialize<T>(json, options);
}
