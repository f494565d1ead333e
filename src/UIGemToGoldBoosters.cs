/*
 * Unity UI handlers for the coin pack shop that forward to GemToGoldBoosterRunner. Selecting a
 * pack sets it there before calling ShowInfo on CoinBoosterPurchaseParent; the shortfall handler
 * reports the missing gems, then shows the not-enough-gems overlay and moves it last among its
 * siblings so it draws above them.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using Big;

public class UIGemToGoldBoosters : MonoBehaviour {

    public void OnBuyCurrentGemToGoldBooster() {
        Singleton<GemToGoldBoosterRunner>.Instance.BuyCurrentGemToGoldBooster();
    }

    public void OnNotEnoughGemsToBuyBooster() {
        Singleton<GemToGoldBoosterRunner>.Instance.NotEnoughGemsForBooster();
        BindingManager.Instance.NotEnoughGemsOverlay.SetActive(true);
        BindingManager.Instance.NotEnoughGemsOverlay.transform.SetAsLastSibling();
    }

    public void OnSetCurrentToSmall() {
        Singleton<GemToGoldBoosterRunner>.Instance.SetCurrentGemToGoldBooster(GemToGoldBoosterEnum.CoinPack01);
        BindingManager.Instance.CoinBoosterPurchaseParent.ShowInfo();
    }

    public void OnSetCurrentToMedium() {
        Singleton<GemToGoldBoosterRunner>.Instance.SetCurrentGemToGoldBooster(GemToGoldBoosterEnum.CoinPack02);
        BindingManager.Instance.CoinBoosterPurchaseParent.ShowInfo();
    }

    public void OnSetCurrentToLarge() {
        Singleton<GemToGoldBoosterRunner>.Instance.SetCurrentGemToGoldBooster(GemToGoldBoosterEnum.CoinPack03);
        BindingManager.Instance.CoinBoosterPurchaseParent.ShowInfo();
    }
}
