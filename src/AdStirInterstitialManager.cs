/*
 * Manages one AdstirInterstitial ad spot. Start initializes the SDK, registers the handlers and
 * requests the first ad. The GameObject stays inactive until OnLoad marks the ad loaded and
 * activates it. Show displays the ad only once it is loaded, and closing or cancelling clears that
 * flag and requests the next ad.
 */
using UnityEngine;

public class AdStirInterstitialManager : MonoBehaviour {

    const string media = "MEDIA-00000000";
	const int spot = 1;

	AdstirInterstitial interstitial;

	private bool loaded = false;
	private bool paused = false;

	/// <summary>
	/// Set only after Init has run, so a pause or resume that arrives earlier is not forwarded to
	/// the SDK.
	/// </summary>
	private bool	initialized;

	public void Start () {

        gameObject.SetActive (false);

		AdstirInterstitial.Init( media, new int[] {spot});
		AdstirInterstitial.OnLoad         = OnLoad;
		AdstirInterstitial.OnFailToLoad   = OnFailToLoad;
		AdstirInterstitial.OnCancel    = OnCancel;
		AdstirInterstitial.OnClose      = OnClose;

		initialized = true;


        Load();
	}

	public void Load() {
		if(!loaded){
			AdstirInterstitial.Load(spot);
			gameObject.SetActive(false);
		}
	}

	public void Show() {
		if(loaded){
			AdstirInterstitial.Show(spot);
		}
	}

	public void OnLoad(int spot) {
		Debug.Log ("Loaded.");
		loaded = true;
		gameObject.SetActive(true);
	}

	public void OnFailToLoad(int spot) {
		Debug.Log ("Failed to load.");
		loaded = false;
	}

	public void OnCancel(int spot) {
		Debug.Log ("Canceled.");
		loaded = false;
        Load();
	}

	public void OnClose(int spot) {
		Debug.Log ("Interstitial Closed.");
		loaded = false;
		Load();
	}

	public void OnApplicationPause () {
		Debug.Log ("AndroidPause.");
		paused = true;

		if(initialized){
			AdstirInterstitial.AndroidPause();
		}

	}


    public void Update()
    {
        // OnApplicationPause sets paused, so the first Update after it forwards a resume to the
        // SDK.
        if (paused)
        {
            Debug.Log("AndroidResume.");
            paused = false;

            if (initialized)
            {
                AdstirInterstitial.AndroidResume();
            }
        }

    }
}
