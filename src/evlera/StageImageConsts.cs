/*
 * Maps a zero-based stage index to an item sprite path. For example, index 3 gives
 * "Sprite/ItemImage/item_1". Indexes outside 0–19 throw IndexOutOfRangeException.
 */
using UnityEngine;

namespace evlera {
    public class StageImageConsts {
        public static string[] idNames = new string[]{
            "item_26", "item_8", "item_15", "item_1", "item_34", "item_35", "item_36", "item_39",
            "item_72", "item_73", "item_66", "item_74", "item_88", "item_75", "item_76", "item_91", "item_78", "item_66", "item_77", "item_86"
        };
        
        public static string GetStageImagePath(int stageId) {
            var id = idNames[stageId];
            return string.Format("Sprite/ItemImage/{0}", id);
        }
    }
}
