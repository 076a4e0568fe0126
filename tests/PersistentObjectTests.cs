/*
 * Builds the persistent controller object as the example does, from cleared PlayerPrefs and a
 * fresh store that leaves purchases unpaid until pays is set. Against it, the tests check the
 * saved defaults, that a second copy removes itself, the gem wallet, paid and failed purchases and
 * restores, the interstitial loop, and the game services' Awake.
 */
using System;
using UnityEngine;
using Xunit;

public class PersistentObjectTests : SceneTest
{
    static readonly string[] keys = { "theme", "gems", "1", "2", "3" };

    [Theory]
    [InlineData(false, new[] { 1, 10, 1, 0, 0 })]
    [InlineData(true, new[] { 3, 42, 0, 1, 1 })]
    public void StartSavesTheDefaultsOnlyWhereMissing(bool saved, int[] expected)
    {
        if (saved) for (int i = 0; i < keys.Length; i++) PlayerPrefs.SetInt(keys[i], expected[i]);
        Assert.Equal(expected[1], Controller().currentGems);
        Assert.All(keys, key => Assert.True(PlayerPrefs.HasKey(key)));
        Assert.Equal(expected, Array.ConvertAll(keys, PlayerPrefs.GetInt));
    }

    [Fact]
    public void ASecondControllerDestroysItsObjectAndTheFirstLivesOn()
    {
        var game = Controller();
        // The copy's Awake destroys its object, so the stub's == makes the copy equal to null
        // while Instance stays the first controller.
        Assert.True(Controller() == null && GlobalGameController.Instance == game);
        // The copy's billing component, which no controller listens to, must not answer the store.
        game.GetComponent<UM_BillingExample>().buyIt("g1");
    }

    [Fact]
    public void GemWalletChecksTheBalanceAndSavesEachChange()
    {
        var game = Controller();
        Assert.True(game.isHaveEnoughGems(9) && game.isHaveEnoughGems(10));
        Assert.False(game.isHaveEnoughGems(11));
        game.purchaseThis(4);
        Assert.Equal((6, 6), (game.currentGems, PlayerPrefs.GetInt("gems")));
        game.addToGems(5);
        Assert.Equal((11, 11), (game.currentGems, PlayerPrefs.GetInt("gems")));
    }

    [Fact]
    public void PaidPurchasesCreditTheirProductAndFailedOnesChangeNothing()
    {
        var game = Controller();
        var billing = game.GetComponent<UM_BillingExample>();
        // Unpaid, the purchase and an empty restore leave the 10 starting gems and nothing marked
        // purchased.
        billing.buyIt("g1");
        billing.restorePurchases();
        Assert.Equal(10, game.currentGems);
        Assert.False(billing.isPurchased("g1"));
        UM_InAppPurchaseManager.instance.pays = true;
        // Each paid buy credits its product: 10 + 1000 = 1010, then + 5000 = 6010, then + 10000 =
        // 16010, and the unknown id x adds nothing.
        foreach (var (id, gems) in new[] { ("g1", 1010), ("g2", 6010), ("g3", 16010), ("x", 16010) })
        {
            billing.buyIt(id);
            Assert.Equal(gems, game.currentGems);
        }
        Assert.True(game.areAdsEnabled());
        billing.buyIt("ads");
        Assert.False(game.areAdsEnabled());
        Assert.True(billing.isPurchased("ads"));
        // Restore replays all five paid ids as successes, so g1, g2 and g3 credit again: 16010 +
        // 16000 = 32010.
        billing.restorePurchases();
        Assert.Equal(32010, game.currentGems);
    }

    [Fact]
    public void StartLoadsAnAdAndEachCloseLoadsTheNextWhileAdsAreEnabled()
    {
        var ads = Controller().GetComponent<UM_AdExample>();
        Assert.Contains("Interstitial ad content ready", log.ToString());
        for (int i = 0; i < 3; i++) ads.showAd();
        PlayerPrefs.SetInt("noAds", 1);
        // Each of the three closes loaded a next ad, so a count of 3 requires this call, made with
        // noAds saved as 1, to show nothing.
        ads.showAd();
        Assert.Equal(3, log.ToString().Split("Interstitial shown").Length - 1);
    }

    [Fact]
    public void AwakeConnectsAndShowsTheBoardsAndScoresGoToTheLeaderboard()
    {
        var services = Make("GameServices").AddComponent<UM_GameServiceExample>();
        // Only AddComponent runs here, so the connection and the board list come from Awake alone,
        // with no Start.
        Assert.Contains("Player connected\nLeaderboards:", log.ToString());
        services.submitScore(300);
        services.showLeaderboards();
        Assert.Contains("leaderboard: best 300", log.ToString());
    }
}
