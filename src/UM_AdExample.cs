using UnityEngine;

public class UM_AdExample : MonoBehaviour {

	GUIStyle style;
	GUIStyle style2;
	int bannerId1;
	int bannerId2;


	bool isLoadInt;


	void Start () {

		InitializeActions();

		UM_AdManager.Init();

        loadAd();
    }


	private void InitializeActions() {
		UM_AdManager.ResetActions();
		UM_AdManager.OnInterstitialLoaded += HandleOnInterstitialLoaded;
		UM_AdManager.OnInterstitialLoadFail += HandleOnInterstitialLoadFail;
		UM_AdManager.OnInterstitialClosed += HandleOnInterstitialClosed;
	}
		

	void HandleOnInterstitialClosed ()
	{
		Debug.Log("Interstitial Ad was closed");
		// The load handlers detach themselves, so only the first load result reaches this component;
		// this one stays attached, so each close asks for the next interstitial.
        // A closed interstitial is used up, so the flag is cleared and the next one requested.
        isLoadInt = false;
        loadAd();
    }

	void HandleOnInterstitialLoadFail ()
	{
		Debug.Log("Interstitial is failed to load");

		UM_AdManager.OnInterstitialLoaded -= HandleOnInterstitialLoaded;
		UM_AdManager.OnInterstitialLoadFail -= HandleOnInterstitialLoadFail;
        UM_AdManager.OnInterstitialClosed -= HandleOnInterstitialClosed;
        isLoadInt = false;

        loadAd();
	}

	void HandleOnInterstitialLoaded ()
	{
		Debug.Log("Interstitial ad content ready");

		UM_AdManager.OnInterstitialLoaded -= HandleOnInterstitialLoaded;
		UM_AdManager.OnInterstitialLoadFail -= HandleOnInterstitialLoadFail;
        isLoadInt = true;
    }

	public void showAd()
	{
		// Only showing checks whether ads are enabled; loading always runs, so an ad may be cached
		// while ads are off.
		if (GlobalGameController.Instance.areAdsEnabled ()) {
            UM_AdManager.ShowInterstitialAd ();

        }
    }

    public void loadAd()
    {
        UM_AdManager.LoadInterstitialAd ();
    }
}
