/// <summary>
/// Thin static wrappers over ES2 that save, load and delete values by key; both loads check the key
/// first and return null or the type's default when it is absent.
/// </summary>
public class EasySaveUtils
{
    public static void SaveData(string saveJson, string _key)
    {
        ES2.Save<string>(saveJson, _key);
    }

    public static string LoadData(string _key)
    {
        string data = null;
        if (ES2.Exists(_key)) data = ES2.Load<string>(_key);
        return data;
    }

    public static void SaveData<T>(T _data, string _key)
    {
        ES2.Save<T>(_data, _key);
    }

    public static T LoadData<T>(string _key)
    {
        if (ES2.Exists(_key)) return ES2.Load<T>(_key);
        return default(T);
    }

    public static void DeleteData(string _key)
    {
        ES2.Delete(_key);
    }
}
