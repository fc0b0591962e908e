/*
 * Holds resource path strings; the two stage-select button paths are format strings whose {0} slot
 * gets filled through string.Format.
 */
namespace evlera {
    public class DirPathConsts {

        /// <summary> リソースフォルダパス </summary>
        public const string Resources = "Assets/Game/Datas/Resources/";

        public const string ResourcesStageSelectButton = "Sprite/TopStageNumberImage/button_stageselect{0}";

        public const string ResourcesStageNoSelectButton = "Sprite/TopStageNumberImage/Off/button_stageselect_Off{0}";
    }
}
