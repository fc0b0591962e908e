namespace evlera
{
    /// <summary>
    /// The Bootstrap scene's component: once the scene's singletons are awake, loads the master
    /// data and the user data.
    /// </summary>
    public class BootstrapSceneController : BaseMonoBehaviour
    {
        protected override void StartView()
        {
            var dataLoader = new DataLoader();
            dataLoader.LoadMasterData();
            dataLoader.LoadUserData();
        }
    }
}
