using UnityEngine;
using UnityEngine.UI;

public class ButtonSceneManager : MonoBehaviour {
    //array whitch hold referance for buttons
    public Button[] allLevels;

    //this variable take down the levels that user have opened till now
    private int levelsOpenTillNow = 1;
    
	// Use this for initialization
	void Start () {
        //Initilzing the PlayerPrefs
        int openedLevel = 1;

        //checking whether the PLayerPrefs is called born
        if (PlayerPrefs.HasKey("openedLevel"))
        {
            //we already created it so we just need to get its value

            openedLevel = PlayerPrefs.GetInt("openedLevel");
        }
        else
        {
            //No PlayerPrefs is created so we need to do that and set value to equal to one beacuse level one will be always available
            PlayerPrefs.SetInt("openedLevel",1);
            openedLevel = 1;
        }
        
        //iterate into our array and enable the buttons
        for (int i=0;i<allLevels.Length;i++)
        {
            // Button names must parse as zero-based integers. Button n unlocks when n+1 is at most
            // the saved openedLevel, so openedLevel 3 opens buttons "0" to "2".
            if (int.Parse(allLevels[i].name)+1<=openedLevel)
            {
                allLevels[i].interactable = true;
                // Only the newest unlocked level flashes. This compares the array index, not the
                // name, so the array order must match the button names.
                if (openedLevel-1==i)
                {
                    allLevels[i].GetComponent<LevelButton>().startFlash();
                }
            }
            else
            {
                allLevels[i].interactable = false;
            }
        }
	}

    // Update is called once per frame
    void Update () {
        
	}

    //function which loads the level of the pressed button
    public void buttonPressed(GameObject button)
    {
        //getting the name of the button
        int levelNumber = int.Parse(button.name);

        //call me stupid but if dont have levelNumber++ we will get the level number from which we pressed
        //we need next level
        levelNumber++;
        // Button names are zero-based while currentLevel is one-based, so button "0" stores level
        // 1.
        PlayerPrefs.SetInt("currentLevel",levelNumber);

        // The scene comes from the saved theme, e.g. theme 2 loads "gameplay_2".
        UnityEngine.SceneManagement.SceneManager.LoadScene("gameplay_"+PlayerPrefs.GetInt("theme"));
    }
}
