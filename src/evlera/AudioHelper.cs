/*
 * Plays one AudioManager sound, chosen by the serialized stage and index. It plays on enable, on
 * disable, or, when neither flag is set, on the object's Button click, or else on pointer down
 * through its EventTrigger.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace evlera
{
    public class AudioHelper : BaseMonoBehaviour
    {
        [SerializeField]
        private AudioStageEnums audioStageEnums;

        [SerializeField]
        private int audioIndex;

        [SerializeField]
        private bool isPlayEnable;

        [SerializeField]
        private bool isDisable;

        UnityEngine.EventSystems.EventTrigger.Entry eventEntry;

        /// <summary>
        /// Called from BaseMonoBehaviour.Awake; because base.Init is not called, the bootstrap
        /// scene check does not run for this component.
        /// </summary>
        public override void Init()
        {
            // With both flags set, the sound plays on enable and again on disable.
            if (isPlayEnable || isDisable)
            {
                return;
            }

            // An object with neither a Button nor an EventTrigger gets no listener here.
            if (gameObject.GetComponent<UnityEngine.UI.Button>() != null)
            {
                gameObject.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(Play);
            }
            else if (gameObject.GetComponent<EventTrigger>() != null)
            {
                eventEntry = new UnityEngine.EventSystems.EventTrigger.Entry();
                gameObject.GetComponent<EventTrigger>().triggers.Remove(eventEntry);

                eventEntry.eventID = UnityEngine.EventSystems.EventTriggerType.PointerDown;

                eventEntry.callback.AddListener((eventData) => {
                    Play();
                });

                var trigger = gameObject.GetComponent<EventTrigger>()
                    ?? gameObject.AddComponent<EventTrigger>();

                var triggers = trigger.triggers;

                triggers.Add(eventEntry);
            }
        }

        private void OnEnable()
        {
            if (!isPlayEnable) return;
            Play();
        }

        private void OnDisable()
        {
            if (!isDisable) return;
            Play();
        }

        public void Play()
        {
            // Skips the sound rather than failing when no AudioManager instance exists.
            if (AudioManager.Instance == null) return;
            AudioManager.Instance.Play(audioStageEnums, audioIndex);
        }
    }
}
