/*
 * Sets the UI Text component on the same GameObject to one localized string, chosen by a
 * serialized enum value. Init first checks that a Text component exists. ChangeForLocalize then
 * reads the saved language, maps it to index 0 (Japanese) or 1 (English), and takes that entry
 * from the matching LocalizeTextConsts array.
 */
using UnityEngine;
using UnityEngine.UI;

namespace evlera {
	public class TextManager : BaseMonoBehaviour {

		/// <summary> ローカライズのEnum </summary>
		[SerializeField]
		private LocalizeTextEnums localizeTextEnum;

		public override void Init() {
			// Without a Text component, Init logs a message and stops, so the text is never set.
			if(gameObject.GetComponent<Text>() == null){
				Debug.Log("テキストがアタッチされていません");
				return;
			}
			ChangeForLocalize();
		}

        private void ChangeForLocalize() {

            var text = string.Empty;
            var isEng = false;

            // Only an exact "Japanese" match selects Japanese; any other saved value, including
            // null, falls to English.
            if (MonoSingleton<LocalizeManager>.Instance.GetLanguage() == LocalizeTypeConsts.JA) {
               isEng = false;
            } else {
                isEng = true;
            }

            // An enum value with no case here leaves text empty, so the Text is cleared rather
            // than left unchanged.
            switch(localizeTextEnum){
                case LocalizeTextEnums.startText:
                    text = LocalizeTextConsts.startText[isEng ? 1: 0];
                    break;
                case LocalizeTextEnums.commonItemGetText:
                    text = LocalizeTextConsts.commonItemGetText[isEng ? 1: 0];
                    break;
                case LocalizeTextEnums.commonPrivacyPoricyText:
                    text = LocalizeTextConsts.commonPrivacyPoricyText[isEng ? 1: 0];
                    break;
                case LocalizeTextEnums.nextworkErrorText:
                    text = LocalizeTextConsts.nextworkErrorText[isEng ? 1: 0];
                    break;
                case LocalizeTextEnums.commonItemFullText:
                    text = LocalizeTextConsts.commonItemFullText[isEng ? 1: 0];
                    break;
                case LocalizeTextEnums.commonItemLockText:
                    text = LocalizeTextConsts.commonItemLockText[isEng ? 1: 0];
                    break;
                case LocalizeTextEnums.commonRecommendText:
                    text = LocalizeTextConsts.commonRecommendText[isEng ? 1: 0];
                    break;
                case LocalizeTextEnums.commonRecipitLockText:
                    text = LocalizeTextConsts.commonRecipitLockText[isEng ? 1: 0];
                    break;
                case LocalizeTextEnums.adwErrorText:
                    text = LocalizeTextConsts.adwErrorText[isEng ? 1: 0];
                    break;         
            }

            // This fetches the component again. It only runs after the null check in Init, which
            // keeps this line from failing.
            gameObject.GetComponent<Text>().text = text;
        }
    }
}
