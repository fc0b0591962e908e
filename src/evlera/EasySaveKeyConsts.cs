/*
 * Holds the string keys for saved values; LocalizeManager reads and writes the Localize key
 * through DataManager.
 */
namespace evlera {
    public class EasySaveKeyConsts {
        public const string CheckOpening = "CheckOpening";

        public const string Localize = "Localize";

        public const string StageId = "StageId";

        public const string ClearStageId = "ClearStageId";

        public const string HintOpen = "HintOpen";

        public const string Stage01From = "Stage01From";
    }
}
