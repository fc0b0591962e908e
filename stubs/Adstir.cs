// Stand-in for the AdStir ad network SDK (an ad service, not rebuilt here). A spot given to Init
// loads on the next frame, any other fails; a shown advert answers on the following frames.
using System;
using System.Collections.Generic;
using UnityEngine;

internal class AdstirSpots
{
    private readonly HashSet<int> spots = new HashSet<int>();
    private readonly HashSet<int> loaded = new HashSet<int>();

    internal void Init(int[] spotIds)
    {
        spots.UnionWith(spotIds);
    }

    internal void Load(int spot, Func<Action<int>> onLoad, Func<Action<int>> onFailToLoad)
    {
        Player.NextFrame(() =>
        {
            if (!spots.Contains(spot))
            {
                onFailToLoad()(spot);
                return;
            }
            loaded.Add(spot);
            onLoad()(spot);
        });
    }

    // True when the spot held a loaded advert, which showing spends.
    internal bool Show(int spot)
    {
        return loaded.Remove(spot);
    }
}

public class AdstirInterstitial
{
    private static readonly AdstirSpots spots = new AdstirSpots();

    public static Action<int> OnLoad;
    public static Action<int> OnFailToLoad;
    public static Action<int> OnCancel;
    public static Action<int> OnClose;

    public static void Init(string media, int[] spotIds)
    {
        spots.Init(spotIds);
    }

    public static void Load(int spot)
    {
        spots.Load(spot, () => OnLoad, () => OnFailToLoad);
    }

    public static void Show(int spot)
    {
        if (spots.Show(spot)) Player.NextFrame(() => OnClose(spot));
    }

    public static void AndroidPause()
    {
    }

    public static void AndroidResume()
    {
    }
}

public class AdstirVideoReward
{
    private static readonly AdstirSpots spots = new AdstirSpots();

    public static Action<int> OnLoad;
    public static Action<int> OnFailToLoad;
    public static Action<int> OnStart;
    public static Action<int> OnComplete;
    public static Action<int> OnCancel;
    public static Action<int> OnClose;

    public static void SetMediaUserID(string userId)
    {
    }

    public static void Init(string media, int[] spotIds)
    {
        spots.Init(spotIds);
    }

    public static void Load(int spot)
    {
        spots.Load(spot, () => OnLoad, () => OnFailToLoad);
    }

    public static void Show(int spot)
    {
        if (!spots.Show(spot)) return;
        Player.NextFrame(() =>
        {
            OnStart(spot);
            Player.NextFrame(() =>
            {
                OnComplete(spot);
                Player.NextFrame(() => OnClose(spot));
            });
        });
    }

    public static void AndroidPause()
    {
    }

    public static void AndroidResume()
    {
    }
}
