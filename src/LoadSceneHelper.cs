/*
 * Starts asynchronous scene loads, either added to or replacing the open scenes, and unloads by
 * name without waiting for completion; the check compares the looked-up scene's name with the
 * requested one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class LoadSceneHelper
{

    public static void Load(string sceneName)
    {
        SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);
    }

    public static void LoadSingle(string sceneName)
    {
        SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Single);
    }

    public static void UnLoad(string sceneName)
    {
        SceneManager.UnloadSceneAsync(sceneName);
    }

    public static bool IsLoadedScene(string sceneName)
    {
        return SceneManager.GetSceneByName(sceneName).name == sceneName;
    }

}
