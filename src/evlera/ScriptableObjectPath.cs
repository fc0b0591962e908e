/*
 * Holds the resource paths of the item and stage ScriptableObject assets.
 */
namespace evlera {
    public class ScriptableObjectPath {
        public const string MaItems = "ScriptableObjects/MaItems";
        public const string MaStages = "ScriptableObjects/MaStages";
    }
}
