// Replacement for Easy Save 2 (a store asset that can't be had here): one JSON file per key under
// Application.persistentDataPath, so saved data outlives the process.
using System.IO;
using System.Text.Json;
using UnityEngine;

public static class ES2
{
    private static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true };

    private static string PathOf(string key)
    {
        return Path.Combine(Application.persistentDataPath, key + ".json");
    }

    public static void Save<T>(T value, string key)
    {
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(PathOf(key), JsonSerializer.Serialize(value, json));
    }

    public static T Load<T>(string key)
    {
        return JsonSerializer.Deserialize<T>(File.ReadAllText(PathOf(key)), json);
    }

    public static bool Exists(string key)
    {
        return File.Exists(PathOf(key));
    }

    public static void Delete(string key)
    {
        File.Delete(PathOf(key));
    }
}
