using UnityEngine;

namespace evlera
{
    /// <summary>
    /// Base of the stage prefabs: finds the stage scene's controller and hands items to it.
    /// </summary>
    public class StagePrefabController : BaseMonoBehaviour
    {
        [SerializeField] protected GameObject doorCloseGameObject; // 閉じたドア
        [SerializeField] protected GameObject doorOpenGameObject; // 開いたドア
        [SerializeField] protected GameObject evleraGameObject; // たなか
        [SerializeField] protected GameObject badBokuAndEvleraGameObject; // バッドエンドのぼくとたなか

        protected StageSceneController stageSceneController;

        public override void Init()
        {
            var stageSceneObj = GameObject.Find("StageSceneController");
            if (stageSceneObj != null)
            {
                stageSceneController = stageSceneObj.GetComponent<StageSceneController>();
            }
        }

        public void OnClickItem(int itemId)
        {
            stageSceneController.ItemGetDialog(itemId);
        }
    }
}
