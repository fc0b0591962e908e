/*
 * Holds string names for five scenes, used wherever code refers to a scene by name.
 */
namespace evlera {
    public class SceneConsts {

        public const string Bootstrap = "Bootstrap";
        public const string Start = "Start";
        public const string Ending = "Ending";
        public const string Top = "Top";
        public const string Stage = "Stage";
    }
}
