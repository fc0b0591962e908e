/*
 * Defines the stage record, an id with a name, description and three hints in both Japanese and
 * English, and holds lists of it in a serializable wrapper, an asset type and a singleton manager.
 */
using System.Collections.Generic;
using UnityEngine;

namespace evlera
{
    [System.Serializable]
    public class MaStageModels{
        public List<MaStageModel> maStageModels = new List<MaStageModel>();
    }
    
    [System.Serializable]
    public class MaStageModel
    {
        public int id;
        public string name_jp;
        public string description_jp;
        public string hint1_jp;
        public string hint2_jp;
        public string hint3_jp;
        public string name_en;
        public string description_en;
        public string hint1_en;
        public string hint2_en;
        public string hint3_en;
    }

    public class MaStageModelManager : MonoSingleton<MaStageModelManager>
    {
        /// <summary>
        /// Unlike the item manager, this one offers no lookup, so callers search the public list
        /// themselves.
        /// </summary>
        public List<MaStageModel> MaStageModels;
    }

    /// <summary>
    /// ステージ全体のスクリプタブルオブジェクト
    /// </summary>
    public class MaStageScriptableObject : ScriptableObject
    {
        [SerializeField]
        public List<MaStageModel> maStageModels = new List<MaStageModel>();
    }
}
