/*
 * Decides the language once and keeps it in saved data. SetLanguage uses a saved choice if there
 * is one; otherwise it picks Japanese or English from the device language and saves that.
 * GetLanguage reads the saved value again instead of returning the languageType field.
 */
using UnityEngine;

namespace evlera {
    public class LocalizeManager : MonoSingleton<LocalizeManager> {

        public string languageType;

        public void SetLanguage() {
            var localizeStr = MonoSingleton<DataManager>.Instance.GetData<string>(EasySaveKeyConsts.Localize);
            if (string.IsNullOrEmpty(localizeStr)) {
                var lang = Application.systemLanguage.ToString();
                languageType = lang == "Japanese" ? LocalizeTypeConsts.JA : LocalizeTypeConsts.EN;
                MonoSingleton<DataManager>.Instance.SaveData<string>(EasySaveKeyConsts.Localize, languageType);
            } else {
                languageType = localizeStr;
            }
            Debug.Log("言語 : " + languageType);
        }

        public string GetLanguage() {
           return MonoSingleton<DataManager>.Instance.GetData<string>(EasySaveKeyConsts.Localize);
        }
    }
}
