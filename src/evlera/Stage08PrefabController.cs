namespace evlera
{
    public class Stage08PrefabController : StagePrefabController
    {
        public void DoorOpen()
        {
            doorCloseGameObject.SetActive(false);
            doorOpenGameObject.SetActive(true);
        }

        /// <summary>
        /// The prince's bad end: the door opens and the game is over.
        /// </summary>
        public void OnclickDoorButton()
        {
            DoorOpen();
            stageSceneController.ShowGameOverDialog();
        }
    }
}
