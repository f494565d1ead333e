/*
 * Unity UI handlers for a booster popup: buying passes BoosterRunner's current booster back to its
 * BuyBooster, and the shortfall handler reports to BoosterRunner, then raises the not-enough-gems
 * overlay above its siblings.
 */
using UnityEngine;
using UniRx;
using Big;
using UnityEngine.UI;

public class UIGemBoosterPopup : MonoBehaviour {

    public void OnBuyClicked() {
        Singleton<BoosterRunner>.Instance.BuyBooster(Singleton<BoosterRunner>.Instance.CurrentBooster.Value);
    }

    public void OnNotEnoughGemsToBuyBooster() {
        Singleton<BoosterRunner>.Instance.NotEnoughGemsForBooster();
        BindingManager.Instance.NotEnoughGemsOverlay.SetActive(true);
        BindingManager.Instance.NotEnoughGemsOverlay.transform.SetAsLastSibling();
    }
}
