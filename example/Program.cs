// The engine's part, and no more: loads the Bootstrap scene's objects as a scene load would, runs
// a few frames, and lets the game's own log lines show what happened.
using UnityEngine;
using UnityEngine.SceneManagement;
using evlera;

SceneManager.LoadSceneAsync(SceneConsts.Bootstrap, LoadSceneMode.Single);
new GameObject("DataManager", typeof(DataManager));
new GameObject("LocalizeManager", typeof(LocalizeManager));
new GameObject("AudioManager", typeof(AudioManager));
new GameObject("MaItemModelManager", typeof(MaItemModelManager));
new GameObject("MaStageModelManager", typeof(MaStageModelManager));
new GameObject("BootstrapSceneController", typeof(BootstrapSceneController));

for (int i = 0; i < 3; i++) Player.Frame(1f / 60);

var items = MaItemModelManager.Instance.MaItemModels;
var stages = MaStageModelManager.Instance.MaStageModels;
System.Console.WriteLine($"Loaded {(items == null ? 0 : items.Count)} items and {(stages == null ? 0 : stages.Count)} stages.");
