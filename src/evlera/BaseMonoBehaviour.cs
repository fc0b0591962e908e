/*
 * Forwards Unity's Awake, Start, Update and OnDestroy to the overridable Init, StartView,
 * UpdateView and NotifyDestroy, so subclasses hook the lifecycle through those.
 */
using UnityEngine;

namespace evlera
{
    public class BaseMonoBehaviour : MonoBehaviour
    {
        private void Awake()
        {
            Init();
        }

        private void Start()
        {
            StartView();
        }

        private void Update()
        {
            UpdateView();
        }

        private void OnDestroy()
        {
            NotifyDestroy();
        }

        /// <summary>
        /// From any object's Awake, loads the Bootstrap scene if it is not yet loaded; overrides
        /// that skip base.Init skip this load.
        /// </summary>
        public virtual void Init()
        {
            if (!LoadSceneHelper.IsLoadedScene(SceneConsts.Bootstrap))
            {
                LoadSceneHelper.Load(SceneConsts.Bootstrap);
            }
        }

        protected virtual void StartView()
        {
        }

        protected virtual void UpdateView()
        {
        }

        public virtual void NotifyDestroy()
        {
        }
    }
}
