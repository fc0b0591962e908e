using UnityEngine;

namespace evlera
{
    /// <summary>
    /// One live instance per type, set when it wakes and cleared when it is destroyed.
    /// </summary>
    public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
    {
        public static T Instance { get; private set; }

        private void Awake()
        {
            Instance = (T)this;
            OnInitialize();
        }

        private void OnDestroy()
        {
            if (Instance == this) Instance = null;
        }

        public virtual void OnInitialize()
        {
        }
    }
}
