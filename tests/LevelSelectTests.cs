/*
 * Builds the same five-button menu as the example. It checks that Start opens levels 1 through the
 * saved openedLevel (at least level 1), locks the rest, flashes only the newest and saves that
 * count. It also checks that pressing a button saves its level as currentLevel and loads the
 * gameplay scene of the saved theme.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : SceneTest
{
    ButtonSceneManager Menu()
    {
        var menu = Make("LevelSelect").AddComponent<ButtonSceneManager>();
        menu.allLevels = new Button[5];
        for (int i = 0; i < 5; i++)
        {
            var button = Make(i.ToString());
            menu.allLevels[i] = button.AddComponent<Button>();
            button.AddComponent<LevelButton>();
        }
        menu.gameObject.SendMessage("Start");
        return menu;
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(3, 3)]
    [InlineData(5, 5)]
    public void OpensUpToSavedLevelLocksTheRestAndFlashesTheNewest(int saved, int opened)
    {
        // Leaving the key unsaved for the 0 row checks that the menu still opens level 1.
        if (saved > 0) PlayerPrefs.SetInt("openedLevel", saved);
        var menu = Menu();
        // At time 0.1, PingPong(0.1, 0.2) is 0.1, so the flashing button measures 1.1 and the rest
        // stay at 1.
        Time.time = 0.1f;
        foreach (var button in menu.allLevels)
        {
            button.gameObject.SendMessage("Update");
            int level = int.Parse(button.name) + 1;
            Assert.Equal(level <= opened, button.interactable);
            Assert.Equal(level == opened ? 1.1f : 1f, button.transform.localScale.x, 3);
        }
        Assert.Equal(opened, PlayerPrefs.GetInt("openedLevel"));
    }

    [Fact]
    public void PressingAButtonSavesItsLevelAndLoadsTheThemesGameplay()
    {
        PlayerPrefs.SetInt("theme", 2);
        var menu = Menu();
        menu.buttonPressed(menu.allLevels[3].gameObject);
        Assert.Equal(4, PlayerPrefs.GetInt("currentLevel"));
        Assert.Contains("Loading scene gameplay_2", log.ToString());
    }
}
