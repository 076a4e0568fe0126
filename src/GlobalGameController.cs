using UnityEngine;

public class GlobalGameController : PersistentSingleton<GlobalGameController>
{
    public int currentGems;

    // Use this for initialization
    void Start()
    {
        setGameStateVariables();
        // The UM_BillingExample component must sit on the singleton's own object.
        Instance.GetComponent<UM_BillingExample>().myMultiDelegate += purchaseResult;
    }

    //setter method for game state variables
    private void setGameStateVariables()
    {
        //Themes
        if (!PlayerPrefs.HasKey("theme"))
        {
            PlayerPrefs.SetInt("theme", 1);
        }

        //Gems
        if (!PlayerPrefs.HasKey("gems"))
        {
            // New installs start with 10 gems, kept in the field and saved.
            PlayerPrefs.SetInt("gems", 10);
            this.currentGems = 10;
        }
        else
        {
            this.currentGems = PlayerPrefs.GetInt("gems");
        }

        //shield controller
        if (!PlayerPrefs.HasKey("1"))
        {
            PlayerPrefs.SetInt("1", 1);
        }
        if (!PlayerPrefs.HasKey("2"))
        {
            PlayerPrefs.SetInt("2", 0);
        }
        if (!PlayerPrefs.HasKey("3"))
        {
            PlayerPrefs.SetInt("3", 0);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }

    //GEM COntroler
    public bool isHaveEnoughGems(int gems)
    {
        if (this.currentGems >= gems)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// This subtracts without a balance check, so callers check isHaveEnoughGems first.
    /// </summary>
    public void purchaseThis(int gems)
    {
        this.currentGems = this.currentGems - gems;
        PlayerPrefs.SetInt("gems", currentGems);
    }

    public void addToGems(int number)
    {
        this.currentGems += number;
        PlayerPrefs.SetInt("gems", currentGems);
    }

    /*-----------------ADS CONTROLLER------------------------------*/

    //first if ads are removed
    private void noAds()
    {
        PlayerPrefs.SetInt("noAds", 1);
    }

    //pulling if the ads are enabled
    public bool areAdsEnabled()
    {
        // Only the key's presence counts, not its stored value.
        if (PlayerPrefs.HasKey("noAds"))
        {
            return false;
        }
        return true;
    }

    //part of codes from the listener

	private void purchaseResult(bool isSuccess, string productId) {

		// Failed purchases change nothing.
		if(!isSuccess) return;

		// Product g1 credits 1000 gems, g2 5000 and g3 10000, and "ads" turns ads off.
		if(string.Compare(productId, "g1")==0) {
			//consumbale success, add gems to the player
			Instance.addToGems(1000);
		}

		if(string.Compare(productId, "g2")==0) {
			//consumbale success, add gems to the player
			Instance.addToGems(5000);
		}

		if(string.Compare(productId, "g3")==0) {
			//consumbale success, add gems to the player
			Instance.addToGems(10000);
		}

		if(string.Compare(productId, "ads")==0) {
			noAds();
		}
	}

}
