// Stand-in for the mobile services plugin's interstitial ads: no ad network, each step logged.
using System;
using UnityEngine;

public static class UM_AdManager
{
    public static event Action OnInterstitialLoaded, OnInterstitialLoadFail, OnInterstitialClosed;
    static bool initialized, loaded;

    public static void Init()
    {
        initialized = true;
        Debug.Log("Ads initialized");
    }

    public static void ResetActions() => OnInterstitialLoaded = OnInterstitialLoadFail = OnInterstitialClosed = null;

    public static void LoadInterstitialAd()
    {
        if (!initialized)
        {
            Debug.Log("Interstitial not loaded: ads are not initialized");
            OnInterstitialLoadFail?.Invoke();
            return;
        }
        loaded = true;
        Debug.Log("Interstitial loaded");
        OnInterstitialLoaded?.Invoke();
    }

    // Showing uses the loaded interstitial up; the player closes it at once.
    public static void ShowInterstitialAd()
    {
        if (!loaded)
        {
            Debug.Log("No interstitial loaded to show");
            return;
        }
        loaded = false;
        Debug.Log("Interstitial shown");
        OnInterstitialClosed?.Invoke();
    }
}
