/*
 * Sells three coin packs for gems. Prices are read once from GameSettings, while each pack's coin
 * reward follows the biome config of the player's LifetimeChunk, scaled by a per-size multiplier
 * and raised to a per-size minimum. CurrentBooster picks one pack, and derived properties give its
 * localized name and description, its cost, its reward and whether the player's gems cover the
 * cost. These derived subscriptions end when the SceneLoader is destroyed. Buying takes gems, adds
 * coins and asks for a save, or reports the shortfall.
 */
using Big;
using UniRx;

/// <summary>
/// Member names become text in localization keys, the popup prefab path, the save key and the gem
/// removal tag, so renaming a member changes all of those strings.
/// </summary>
public enum GemToGoldBoosterEnum {
    CoinPack01 = 0,
    CoinPack02 = 1,
    CoinPack03 = 2
}

[PropertyClass]
public class GemToGoldBoosterRunner : Singleton<GemToGoldBoosterRunner> {

    [PropertyInt]
    public ReactiveProperty<int> SmallBoosterPrice = new ReactiveProperty<int>(PersistentSingleton<GameSettings>.Instance.GemToGoldSmallPrice);

    [PropertyInt]
    public ReactiveProperty<int> MediumBoosterPrice = new ReactiveProperty<int>(PersistentSingleton<GameSettings>.Instance.GemToGoldMediumPrice);

    [PropertyInt]
    public ReactiveProperty<int> LargeBoosterPrice = new ReactiveProperty<int>(PersistentSingleton<GameSettings>.Instance.GemToGoldLargePrice);

    [PropertyBigDouble]
    public ReadOnlyReactiveProperty<BigDouble> SmallBoosterReward;

    [PropertyBigDouble]
    public ReadOnlyReactiveProperty<BigDouble> MediumBoosterReward;

    [PropertyBigDouble]
    public ReadOnlyReactiveProperty<BigDouble> LargeBoosterReward;

    public ReactiveProperty<GemToGoldBoosterEnum> CurrentBooster = new ReactiveProperty<GemToGoldBoosterEnum>(GemToGoldBoosterEnum.CoinPack01);

    [PropertyString]
    public ReadOnlyReactiveProperty<string> CurrentBoosterName;

    [PropertyString]
    public ReadOnlyReactiveProperty<string> CurrentBoosterDescription;

    [PropertyInt]
    public ReadOnlyReactiveProperty<int> CurrentBoosterCost;

    [PropertyBigDouble]
    public ReadOnlyReactiveProperty<BigDouble> CurrentBoosterReward;

    [PropertyBool]
    public ReadOnlyReactiveProperty<bool> CurrentBoosterAvailable;

    public GemToGoldBoosterRunner() {
        Singleton<PropertyManager>.Instance.AddRootContext(this);
        var sceneLoader = SceneLoader.Instance;
        // Each change of LifetimeChunk looks up the biome config; the three reward streams below
        // all derive from this one property.
        var currentBiomeConfig = PlayerData.Instance.LifetimeChunk
            .Select((chunk) => Singleton<EconomyHelpers>.Instance.GetBiomeConfig(chunk))
            .TakeUntilDestroy(sceneLoader)
            .ToReadOnlyReactiveProperty();

        // Reward is BlockReward times the multiplier, floored at the minimum: with BlockReward 100
        // and multiplier 5 the product 500 is kept, unless the minimum is larger, say 1000, which
        // then wins.
        SmallBoosterReward = currentBiomeConfig
            .Select((biome) => biome.BlockReward * PersistentSingleton<GameSettings>.Instance.GemToGoldSmallMultiplier)
            .Select(reward => BigDouble.Max(reward, PersistentSingleton<GameSettings>.Instance.GemToGoldSmallMinReward))
            .TakeUntilDestroy(sceneLoader)
            .ToReadOnlyReactiveProperty();

        MediumBoosterReward = currentBiomeConfig
            .Select((biome) => biome.BlockReward * PersistentSingleton<GameSettings>.Instance.GemToGoldMediumMultiplier)
            .Select(reward => BigDouble.Max(reward, PersistentSingleton<GameSettings>.Instance.GemToGoldMediumMinReward))
            .TakeUntilDestroy(sceneLoader)
            .ToReadOnlyReactiveProperty();

        LargeBoosterReward = currentBiomeConfig
            .Select((biome) => biome.BlockReward * PersistentSingleton<GameSettings>.Instance.GemToGoldLargeMultiplier)
            .Select(reward => BigDouble.Max(reward, PersistentSingleton<GameSettings>.Instance.GemToGoldLargeMinReward))
            .TakeUntilDestroy(sceneLoader)
            .ToReadOnlyReactiveProperty();

        CurrentBoosterName = CurrentBooster
            .Select((current) => PersistentSingleton<LocalizationService>.Instance.Text("GemBooster.Title." + current))
            .TakeUntilDestroy(sceneLoader)
            .ToReadOnlyReactiveProperty();

        CurrentBoosterDescription = CurrentBooster
            .Select((current) => PersistentSingleton<LocalizationService>.Instance.Text("GemBooster.Desc." + current))
            .TakeUntilDestroy(sceneLoader)
            .ToReadOnlyReactiveProperty();

        // Cost is read only when CurrentBooster emits, and SetCurrentGemToGoldBooster forces a
        // notification, so picking the same pack again re-reads its price and reward.
        CurrentBoosterCost = CurrentBooster
            .Select((current) => GetCurrentBoosterPrice(current))
            .TakeUntilDestroy(sceneLoader)
            .ToReadOnlyReactiveProperty();

        // A ReactiveProperty emits its current value on subscription, so GetCurrentBoosterReward
        // runs here during construction and needs the three reward properties above to be assigned
        // already.
        CurrentBoosterReward = CurrentBooster
            .Select((current) => GetCurrentBoosterReward(current))
            .TakeUntilDestroy(sceneLoader)
            .ToReadOnlyReactiveProperty();

        // Yields a value once both cost and gems have one; equal gems count as enough, matching
        // the check in BuyCurrentGemToGoldBooster.
        CurrentBoosterAvailable = CurrentBoosterCost
            .CombineLatest(PlayerData.Instance.Gems, (cost, gems) => cost <= gems)
            .TakeUntilDestroy(sceneLoader)
            .ToSequentialReadOnlyReactiveProperty();
    }

    public void BuyCurrentGemToGoldBooster() {
        // Strictly fewer gems than the cost takes the shortfall path, and nothing is removed or
        // added.
        if (PlayerData.Instance.Gems.Value < CurrentBoosterCost.Value) {
            NotEnoughGemsForBooster();
            return;
        }

        Singleton<FundRunner>.Instance.RemoveGems(CurrentBoosterCost.Value, CurrentBooster.Value.ToString(), "coinpacks");
        Singleton<FundRunner>.Instance.AddCoins(CurrentBoosterReward.Value);
        // The save key carries the pack name, for example booster_bought_CoinPack02.
        PersistentSingleton<MainSaver>.Instance.PleaseSave("booster_bought_" + CurrentBooster.Value, true);
    }

    public void NotEnoughGemsForBooster() {
        // Shortfall is cost minus current gems: cost 50 with 30 gems reports 20. Reached from
        // BuyCurrentGemToGoldBooster it is positive; a direct call with enough gems gives zero or
        // less.
        var gemsShort = CurrentBoosterCost.Value - PlayerData.Instance.Gems.Value;
        Singleton<NotEnoughGemsRunner>.Instance.NotEnoughGems(gemsShort);
    }

    public void SetCurrentGemToGoldBooster(GemToGoldBoosterEnum booster) {
        CurrentBooster.SetValueAndForceNotify(booster);
    }

    private int GetCurrentBoosterPrice(GemToGoldBoosterEnum booster) {
        switch (booster) {
            case GemToGoldBoosterEnum.CoinPack01:
                return SmallBoosterPrice.Value;
            case GemToGoldBoosterEnum.CoinPack02:
                return MediumBoosterPrice.Value;
            // Default covers CoinPack03 and any other value cast into the enum, so all of them
            // price as the large pack.
            default:
                return LargeBoosterPrice.Value;
        }
    }

    private BigDouble GetCurrentBoosterReward(GemToGoldBoosterEnum booster) {
        switch (booster) {
            case GemToGoldBoosterEnum.CoinPack01:
                return SmallBoosterReward.Value;
            case GemToGoldBoosterEnum.CoinPack02:
                return MediumBoosterReward.Value;
            // As with the price, anything not small or medium gets the large reward.
            default:
                return LargeBoosterReward.Value;
        }
    }
}
