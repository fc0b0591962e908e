/*
 * Defines the item record, an id with Japanese and English names, and holds lists of it in a
 * serializable wrapper, an asset type and a singleton manager whose Find returns the first record
 * with a given id.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace evlera
{
    [System.Serializable]
    public class MaItemModels{
        public List<MaItemModel> maItemModels = new List<MaItemModel>();
    }

    [System.Serializable]
    public class MaItemModel
    {
        public int id;
        public string name_jp;
        public string name_en;
    }

    public class MaItemModelManager : MonoSingleton<MaItemModelManager>
    {
        public List<MaItemModel> MaItemModels;

        /// <summary>
        /// idで検索
        /// </summary>
        /// <param name="id">検索するもののid</param>
        /// <returns>一致したModel</returns>
        public MaItemModel Find(int id)
        {
            // Returns null when no record matches; duplicate ids resolve to the earliest in list
            // order.
            return MaItemModels.Where(asset => asset.id == id).FirstOrDefault();
        }
    }

    /// <summary>
    /// モデル全体のスクリプタブルオブジェクト
    /// </summary>
    public class MaItemScriptableObject : ScriptableObject
    {
        [SerializeField]
        public List<MaItemModel> maItemModels = new List<MaItemModel>();
    }
}
