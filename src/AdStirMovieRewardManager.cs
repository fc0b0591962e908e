/*
 * Manages one AdstirVideoReward spot and passes each SDK event to a caller as a ResponseStatus.
 * Start sets the media user ID, initializes the SDK, registers every handler and requests the
 * first video, keeping the GameObject inactive until OnLoad. Show stores its callback before it
 * checks loaded, so a call made before the video is ready still receives the later LOADED event,
 * though nothing is shown then.
 */
using System;
using UnityEngine;

public class AdStirMovieRewardManager : MonoBehaviour
{
    const string media = "MEDIA-00000000";
    const int spot = 4;

    AdstirVideoReward videoReward;

    private bool loaded = false;
    private bool paused = false;

    private bool initialized;

    /// <summary>
    /// Holds only the callback from the latest Show; a call without an argument replaces it with
    /// null, so later events go unreported.
    /// </summary>
    private Action<ResponseStatus> callBack;

    public enum ResponseStatus
    {
        SUCCESS,
        FAILED,
        CANCEL,
        CLOSE,
        LOADED,
        STARTED
    }

    public void Start()
    {
        gameObject.SetActive(false);

        AdstirVideoReward.SetMediaUserID("media_user");
        AdstirVideoReward.Init(media, new int[] { spot });
        AdstirVideoReward.OnLoad = OnLoad;
        AdstirVideoReward.OnFailToLoad = OnFailToLoad;
        AdstirVideoReward.OnComplete = OnComplete;
        AdstirVideoReward.OnCancel = OnCancel;
        AdstirVideoReward.OnClose = OnClose;
        AdstirVideoReward.OnStart = OnStart;
        initialized = true;


        Load();
    }

    public void Load()
    {
        if (!loaded)
        {
            Debug.Log("Load処理");
            AdstirVideoReward.Load(spot);
            gameObject.SetActive(false);
        }
    }

    public void Show(Action<ResponseStatus> callback = null)
    {
        callBack = callback;
        if (loaded)
        {
            AdstirVideoReward.Show(spot);
        }
    }

    public void OnLoad(int spot)
    {
        Debug.Log("Loaded.");
        loaded = true;
        gameObject.SetActive(true);
        if(callBack != null) callBack(ResponseStatus.LOADED);
    }

    public void OnStart(int spot)
    {
        Debug.Log("Started.");
        if(callBack != null) callBack(ResponseStatus.STARTED);
    }

    public void OnFailToLoad(int spot)
    {
        Debug.Log("Failed to load.");
        loaded = false;
        if(callBack != null) callBack(ResponseStatus.FAILED);
    }

    public void OnComplete(int spot)
    {
        Debug.Log("Rewarded");
        loaded = false;
        if(callBack != null) callBack(ResponseStatus.SUCCESS);
    }
    public void OnCancel(int spot)
    {
        Debug.Log("Canceld.");
        loaded = false;
        if(callBack != null) callBack(ResponseStatus.CANCEL);
    }

    public void OnClose(int spot)
    {
        Debug.Log("Interstitial Closed.");
        // Load requests a new video only while loaded is false, which OnComplete or OnCancel sets
        // beforehand; otherwise this call does nothing.
        Load();
        if(callBack != null) callBack(ResponseStatus.CLOSE);
    }

    public void OnApplicationPause()
    {
        Debug.Log("AndroidPause.");
        paused = true;

        if (initialized)
        {
            AdstirVideoReward.AndroidPause();
        }
    }

    public void Update()
    {
        // OnApplicationPause sets paused, so the first frame after it forwards a resume to the
        // SDK, once Start has initialized it.
        if (paused)
        {
            Debug.Log("AndroidResume.");
            paused = false;

            if (initialized)
            {
                AdstirVideoReward.AndroidResume();
            }
        }
    }
}
