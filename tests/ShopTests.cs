/*
 * Drives the shop through the same button components that Main uses and checks player data,
 * singleton properties, the log and the save file. PlayerData and the singletons are static and
 * shared by every test, so the constructor resets them first. Each test also builds its own scene,
 * and that scene's Awake calls repoint BindingManager.Instance. Expected numbers come from the
 * prices and rewards in GameSettings.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ShopTests {

    /// <summary>
    /// Field initializers run before the constructor, so the scene exists before the reset, and its
    /// new BindingManager replaces the previous test's Instance.
    /// </summary>
    private readonly MonoBehaviour[] buttons = Example.BuildScene();
    private readonly PlayerData player = PlayerData.Instance;
    private readonly GemToGoldBoosterRunner packs = Singleton<GemToGoldBoosterRunner>.Instance;
    private readonly NotEnoughGemsRunner notEnoughGems = Singleton<NotEnoughGemsRunner>.Instance;
    private readonly string savePath = Path.GetTempPath() + "shop-tests-save.json";
    private readonly StringWriter log = new StringWriter();

    public ShopTests() {
        player.Gems.Value = 0;
        player.Coins.Value = 0;
        player.LifetimeChunk.Value = 0;
        notEnoughGems.GemsMissing.Value = 0;
        Array.Clear(player.Boosters);
        // Debug.Log writes to Console, so the spend lines land in log for the Contains checks.
        Console.SetOut(log);
        // Deleting the file first means a save left by an earlier test cannot satisfy a save
        // assertion.
        File.Delete(savePath);
        PersistentSingleton<MainSaver>.Instance.SavePath = savePath;
    }

    private UIGemToGoldBoosters CoinButtons => (UIGemToGoldBoosters)buttons[0];
    private UIGemBoosters GemButtons => (UIGemBoosters)buttons[1];
    private UIGemBoosterPopup GemPopup => (UIGemBoosterPopup)buttons[2];

    /// <summary>
    /// Shown means active; on top means it is the canvas's last child.
    /// </summary>
    private void AssertOverlayShownOnTop() {
        var overlay = BindingManager.Instance.NotEnoughGemsOverlay.transform;
        Assert.True(overlay.gameObject.activeSelf);
        Assert.Same(overlay, overlay.parent.GetChild(overlay.parent.childCount - 1));
    }

    [Fact]
    public void ChoosingACoinPackShowsItWithOneProfile() {
        // 50 gems exactly meets the medium price, so the pack is expected to be affordable;
        // choosing small first checks that the profile image is replaced, leaving a single child.
        player.Gems.Value = 50;
        CoinButtons.OnSetCurrentToSmall();
        CoinButtons.OnSetCurrentToMedium();

        Assert.Equal("Chest of Coins", packs.CurrentBoosterName.Value);
        Assert.Equal("A chest full of coins.", packs.CurrentBoosterDescription.Value);
        Assert.Equal(50, packs.CurrentBoosterCost.Value);
        // At chunk 0 the block reward is 100, and 100 × 300 = 30000 falls below the 60000 minimum.
        Assert.Equal(60000, packs.CurrentBoosterReward.Value);
        Assert.True(packs.CurrentBoosterAvailable.Value);
        var image = BindingManager.Instance.CoinBoosterPurchaseParent.transform.GetChild(0);
        Assert.Equal(1, image.childCount);
        Assert.Equal("GemBooster.CoinPack02", image.GetChild(0).gameObject.name);
    }

    [Fact]
    public void BuyingACoinPackTradesGemsForCoinsOnlyWhenAffordable() {
        // The medium pack costs 50: 60 leaves 10, and the second buy then lacks 50 − 10 = 40 gems
        // and must change nothing.
        player.Gems.Value = 60;
        CoinButtons.OnSetCurrentToMedium();
        CoinButtons.OnBuyCurrentGemToGoldBooster();

        Assert.Equal(10, player.Gems.Value);
        Assert.Equal(60000, player.Coins.Value);
        Assert.Contains("CoinPack02 (coinpacks)", log.ToString());
        // Coins are saved as BigDouble's string, so 60000 appears in quotes.
        Assert.Contains("\"Gems\":10,\"Coins\":\"60000\"", File.ReadAllText(savePath));

        CoinButtons.OnBuyCurrentGemToGoldBooster();
        Assert.Equal(10, player.Gems.Value);
        Assert.Equal(60000, player.Coins.Value);
        Assert.Equal(40, notEnoughGems.GemsMissing.Value);
    }

    [Fact]
    public void NotEnoughGemsForACoinPackShowsTheOverlayOnTop() {
        // The large pack costs 200, so 5 gems leave 195 missing.
        player.Gems.Value = 5;
        CoinButtons.OnSetCurrentToLarge();
        CoinButtons.OnNotEnoughGemsToBuyBooster();

        Assert.Equal(195, notEnoughGems.GemsMissing.Value);
        AssertOverlayShownOnTop();
    }

    [Fact]
    public void CoinPackRewardsFollowTheBiomeAndAffordabilityFollowsGems() {
        // Chunk 12 / 10 gives biome 1 with block reward 2500, and each product is above its
        // minimum.
        player.LifetimeChunk.Value = 12;
        Assert.Equal(2500 * 50, packs.SmallBoosterReward.Value);
        Assert.Equal(2500 * 300, packs.MediumBoosterReward.Value);
        Assert.Equal(2500 * 5000, packs.LargeBoosterReward.Value);

        // The small pack costs 10; availability is expected to follow the change in Gems after
        // selection, with no new click.
        player.Gems.Value = 9;
        CoinButtons.OnSetCurrentToSmall();
        Assert.False(packs.CurrentBoosterAvailable.Value);
        player.Gems.Value = 10;
        Assert.True(packs.CurrentBoosterAvailable.Value);
    }

    [Fact]
    public void CoinPackRewardIsTheMultipliedBlockRewardFlooredAtTheMinimum() {
        // At chunk 0, 100 × 50 = 5000 is raised to the 10000 minimum, while 100 × 5000 = 500000
        // stays above 250000.
        Assert.Equal(10000, packs.SmallBoosterReward.Value);
        Assert.Equal(100 * 5000, packs.LargeBoosterReward.Value);
    }

    [Fact]
    public void ChoosingAGemBoosterSelectsItAndOpensItsPanel() {
        var handlers = typeof(UIGemBoosters).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        // Expects the i-th declared public method to select BoosterEnum value i; going down from
        // the last, each call after the first must move the value away from what the previous call
        // set.
        for (var i = handlers.Length - 1; i >= 0; i--) {
            handlers[i].Invoke(GemButtons, null);
            Assert.Equal((BoosterEnum)i, Singleton<BoosterRunner>.Instance.CurrentBooster.Value);
        }
        // The panel starts hidden in BuildScene, so this checks that a handler activated it.
        Assert.True(BindingManager.Instance.GemBoosterPurchaseParent.gameObject.activeSelf);
    }

    [Fact]
    public void BuyingAGemBoosterTradesGemsForItOnlyWhenAffordable() {
        // RelicMult is expected to select ShardMultiplier, price 80: 100 gems leave 20 and one
        // booster owned, and the second try lacks 80 − 20 = 60, the gap
        // BoosterRunner.NotEnoughGemsForBooster reports.
        player.Gems.Value = 100;
        GemButtons.SetCurrentBoosterToRelicMult();
        GemPopup.OnBuyClicked();

        Assert.Equal(20, player.Gems.Value);
        Assert.Equal(1, player.Boosters[(int)BoosterEnum.ShardMultiplier]);
        Assert.Contains("ShardMultiplier (boosters)", log.ToString());
        Assert.Contains("\"Gems\":20", File.ReadAllText(savePath));

        GemPopup.OnBuyClicked();
        Assert.Equal(20, player.Gems.Value);
        Assert.Equal(1, player.Boosters[(int)BoosterEnum.ShardMultiplier]);
        Assert.Equal(60, notEnoughGems.GemsMissing.Value);
    }

    [Fact]
    public void NotEnoughGemsForAGemBoosterShowsTheOverlayOnTop() {
        // DailyDoubleBoost costs 30, so 10 gems leave 20 missing.
        player.Gems.Value = 10;
        GemButtons.SetCurrentBoosterToDailyDoubleMult();
        GemPopup.OnNotEnoughGemsToBuyBooster();

        Assert.Equal(20, notEnoughGems.GemsMissing.Value);
        AssertOverlayShownOnTop();
    }
}
