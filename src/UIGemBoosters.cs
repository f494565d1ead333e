/*
 * Unity UI handlers that each select one BoosterEnum value on BoosterRunner and then call ShowInfo
 * on the gem booster purchase panel held by BindingManager. There is one handler per booster kind.
 */
using UnityEngine;
using UniRx;
using Big;

public class UIGemBoosters : MonoBehaviour {

    /// <summary>
    /// Each handler keeps this order: the BoosterRunner selection changes before ShowInfo is called
    /// on GemBoosterPurchaseParent.
    /// </summary>
    public void SetCurrentBoosterToDamageMult() {
        Singleton<BoosterRunner>.Instance.SetCurrentBooster(BoosterEnum.DamageMultiplier);
        BindingManager.Instance.GemBoosterPurchaseParent.ShowInfo();
    }

    public void SetCurrentBoosterToProfitMult() {
        Singleton<BoosterRunner>.Instance.SetCurrentBooster(BoosterEnum.GoldMultiplier);
        BindingManager.Instance.GemBoosterPurchaseParent.ShowInfo();
    }

    public void SetCurrentBoosterToRelicMult() {
        Singleton<BoosterRunner>.Instance.SetCurrentBooster(BoosterEnum.ShardMultiplier);
        BindingManager.Instance.GemBoosterPurchaseParent.ShowInfo();
    }

    public void SetCurrentBoosterToDailyDoubleMult() {
        Singleton<BoosterRunner>.Instance.SetCurrentBooster(BoosterEnum.DailyDoubleBoost);
        BindingManager.Instance.GemBoosterPurchaseParent.ShowInfo();
    }

    public void SetCurrentBoosterToKeyDropMult() {
        Singleton<BoosterRunner>.Instance.SetCurrentBooster(BoosterEnum.KeyDropChance);
        BindingManager.Instance.GemBoosterPurchaseParent.ShowInfo();
    }

    /// <summary>
    /// Selects HammerDuration.
    /// </summary>
    public void SetCurrentBoosterToMomentaryProfitDuration() {
        Singleton<BoosterRunner>.Instance.SetCurrentBooster(BoosterEnum.HammerDuration);
        BindingManager.Instance.GemBoosterPurchaseParent.ShowInfo();
    }

    public void SetCurrentBoosterToBerryDropMult() {
        Singleton<BoosterRunner>.Instance.SetCurrentBooster(BoosterEnum.BerryDropChance);
        BindingManager.Instance.GemBoosterPurchaseParent.ShowInfo();
    }
}
