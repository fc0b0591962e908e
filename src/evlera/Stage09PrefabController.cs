/*
 * A stage prefab controller that adds only a settable success flag.
 */
namespace evlera
{
    public class Stage09PrefabController : StagePrefabController
    {
        public bool IsSuccessFlg { get; set; }
    }
}
