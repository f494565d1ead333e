/*
 * Keeps the selected gem booster and sells boosters for gems. BuyBooster reads the price from
 * GameSettings; with gems equal to or above it, it spends them through FundRunner, adds one to the
 * owned count and saves, and otherwise it reports the shortfall.
 */
using UniRx;

public class BoosterRunner : Singleton<BoosterRunner> {

    public ReactiveProperty<BoosterEnum> CurrentBooster = new ReactiveProperty<BoosterEnum>(BoosterEnum.DamageMultiplier);

    public void SetCurrentBooster(BoosterEnum booster) {
        CurrentBooster.SetValueAndForceNotify(booster);
    }

    public void BuyBooster(BoosterEnum booster) {
        var price = GetBoosterPrice(booster);
        if (PlayerData.Instance.Gems.Value < price) {
            NotEnoughGemsForBooster();
            return;
        }

        Singleton<FundRunner>.Instance.RemoveGems(price, booster.ToString(), "boosters");
        PlayerData.Instance.Boosters[(int)booster]++;
        PersistentSingleton<MainSaver>.Instance.PleaseSave("booster_bought_" + booster, true);
    }

    public void NotEnoughGemsForBooster() {
        // The gap is worked out for the selected booster, not the one passed to BuyBooster; e.g.
        // price 80 and 20 gems give 60.
        var gemsShort = GetBoosterPrice(CurrentBooster.Value) - PlayerData.Instance.Gems.Value;
        Singleton<NotEnoughGemsRunner>.Instance.NotEnoughGems(gemsShort);
    }

    private int GetBoosterPrice(BoosterEnum booster) {
        return PersistentSingleton<GameSettings>.Instance.BoosterPrices[(int)booster];
    }
}
