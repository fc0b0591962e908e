/*
 * Fills the item and stage model managers from ScriptableObject assets in Resources, and applies
 * the language setting through LocalizeManager.
 */
using UnityEngine;

namespace evlera
{
    public class DataLoader
    {
        public void LoadMasterData()
        {
            // マスターアイテムロード
            var scriptableObject = Resources.Load<MaItemScriptableObject>(ScriptableObjectPath.MaItems);
            // A missing asset leaves the manager's existing models in place instead of clearing
            // them.
            if (scriptableObject != null)
            {
                MaItemModelManager.Instance.MaItemModels = scriptableObject.maItemModels;
            }

            // マスターステージロード
            var stageScriptableObject = Resources.Load<MaStageScriptableObject>(ScriptableObjectPath.MaStages);
            // The stage asset is loaded whether or not the item asset was found.
            if (stageScriptableObject != null)
            {
                MaStageModelManager.Instance.MaStageModels = stageScriptableObject.maStageModels;
            }
        }

        /// <summary>
        /// Loads the saved language, or the device's when none is saved.
        /// </summary>
        public void LoadUserData()
        {
            MonoSingleton<LocalizeManager>.Instance.SetLanguage();
        }
    }
}
