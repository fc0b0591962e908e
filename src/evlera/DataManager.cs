/*
 * Wraps ES2 save, delete and typed load under string keys; GetData checks that the key exists
 * before loading.
 */
using UnityEngine;

namespace evlera
{
    public class DataManager : MonoSingleton<DataManager>
    {
        public const string DataKeyLocalize = "localize";

        public void SaveData<T>(string key, T json)
        {
            ES2.Save<T>(json, key);
        }

        public void DeleteData(string key)
        {
            ES2.Delete(key);
        }

        public T GetData<T>(string key)
        {
            // An absent key yields default(T), e.g. null for a string or 0 for an int, instead of
            // a load attempt.
            if (ES2.Exists(key))
            {
                return ES2.Load<T>(key);
            }
            else
            {
                Debug.Log("デフォ");
                // 端末に保存されているデータが存在しない場合はデフォルトを返す
                return default(T);
            }
        }
    }
}
