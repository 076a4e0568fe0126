// Plays the engine's part: builds the objects that the scenes would hold, sends Awake, Start and
// Update as the engine does, and takes its arguments as the player's actions.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// Each AddComponent sends Awake at once, so every component wakes before the next one is added;
// the single Start message below then reaches all four in the order they were added.
var persistent = new GameObject("GameController");
var billing = persistent.AddComponent<UM_BillingExample>();
var game = persistent.AddComponent<GlobalGameController>();
var ads = persistent.AddComponent<UM_AdExample>();
var services = persistent.AddComponent<UM_GameServiceExample>();
persistent.SendMessage("Start");

var levels = new GameObject("LevelSelect").AddComponent<ButtonSceneManager>();
levels.allLevels = new Button[5];
for (int i = 0; i < levels.allLevels.Length; i++)
{
    var button = new GameObject(i.ToString());
    levels.allLevels[i] = button.AddComponent<Button>();
    button.AddComponent<LevelButton>();
}
levels.gameObject.SendMessage("Start");
// Five frames of 1/60 second bring Time.time to about 0.083, and PingPong(0.083, 0.2) is 0.083, so
// the flashing button prints a scale near 1.08 while the others stay at 1.
for (int frame = 0; frame < 5; frame++)
{
    Time.time += Time.deltaTime;
    foreach (var button in levels.allLevels) button.gameObject.SendMessage("Update");
}
foreach (var button in levels.allLevels)
    Console.WriteLine($"Level {button.name}: {(button.interactable ? "open" : "locked")}, scale {button.transform.localScale}");

var player = new GameObject("Player").AddComponent<Rigidbody2D>();
var background = new GameObject("Background");
var bamboo = background.AddComponent<ScrollRect>();
var parallax = background.AddComponent<CanvasParallax>();
parallax.playerRigidBody = player;
parallax.bambooRect = bamboo;

// Actions with an operand take it with ++i, so the loop skips it; a missing or unparsable operand
// ends the run with an exception.
for (int i = 0; i < args.Length; i++)
{
    switch (args[i])
    {
        case "press":
            var pressed = levels.allLevels[int.Parse(args[++i])];
            // Only open levels reach buttonPressed; a locked one is reported, and nothing is saved
            // or loaded.
            if (pressed.interactable) levels.buttonPressed(pressed.gameObject);
            else Console.WriteLine($"Level {pressed.name} is locked");
            break;
        case "buy": billing.buyIt(args[++i]); break;
        case "restore": billing.restorePurchases(); break;
        case "spend":
            int gems = int.Parse(args[++i]);
            if (game.isHaveEnoughGems(gems)) game.purchaseThis(gems);
            else Console.WriteLine($"Not enough gems for {gems}");
            break;
        case "ad": ads.showAd(); break;
        case "score":
            services.submitScore(int.Parse(args[++i]));
            services.showLeaderboards();
            break;
        case "rise":
            // The invariant culture makes 2.5 parse the same under any locale.
            player.velocity = new Vector2(0, float.Parse(args[++i], CultureInfo.InvariantCulture));
            Time.time += Time.deltaTime;
            // One frame on the background lets CanvasParallax turn the new rise into bamboo
            // velocity; the tests expect -250 for a rise of 2.5.
            background.SendMessage("Update");
            Console.WriteLine($"Bamboo velocity {bamboo.velocity}, position {bamboo.verticalNormalizedPosition}");
            break;
        default: Console.WriteLine("Unknown action " + args[i]); break;
    }
}

// GetInt gives 0 for a key never saved, and the values include what earlier runs saved.
Console.WriteLine($"Saved gems {PlayerPrefs.GetInt("gems")}, currentLevel {PlayerPrefs.GetInt("currentLevel")}, ads {(game.areAdsEnabled() ? "enabled" : "disabled")}");
