// The start: does the engine's part only (see README.md).
using System;
using System.Linq;
using UnityEngine;

public static class Example {

    /// <summary>
    /// Each argument is one command, run in order and followed by a report: "gems=N" and "chunk=N"
    /// set the player's gems or lifetime chunk, and any other "Type.Method" invokes that
    /// parameterless public method on the scene button of that type, e.g.
    /// "UIGemToGoldBoosters.OnSetCurrentToMedium".
    /// </summary>
    public static void Main(string[] args) {
        var buttons = BuildScene();
        foreach (var arg in args) {
            // Both separators go into one split, so parts[0] is the command or type name and
            // parts[1] is the number or method name.
            var parts = arg.Split('=', '.');
            if (parts[0] == "gems") {
                PlayerData.Instance.Gems.Value = int.Parse(parts[1]);
            } else if (parts[0] == "chunk") {
                PlayerData.Instance.LifetimeChunk.Value = int.Parse(parts[1]);
            } else {
                // First throws if no button has that type name, and GetMethod gives null for an
                // unknown method name, so the Invoke that follows then throws.
                var button = buttons.First(b => b.GetType().Name == parts[0]);
                button.GetType().GetMethod(parts[1]).Invoke(button, null);
            }
            var packs = Singleton<GemToGoldBoosterRunner>.Instance;
            var player = PlayerData.Instance;
            // The coin panel's first child is the ProfileImage made in BuildScene; the profile
            // reported is that object's own first child, or "none" when it has none.
            var image = BindingManager.Instance.CoinBoosterPurchaseParent.transform.GetChild(0);
            var overlay = BindingManager.Instance.NotEnoughGemsOverlay.transform;
            var booster = Singleton<BoosterRunner>.Instance.CurrentBooster.Value;
            Console.WriteLine($"> {arg}\n  coin pack: {packs.CurrentBoosterName.Value} ({packs.CurrentBoosterDescription.Value}) cost {packs.CurrentBoosterCost.Value}"
                + $" reward {packs.CurrentBoosterReward.Value} affordable {packs.CurrentBoosterAvailable.Value}; rewards {packs.SmallBoosterReward.Value}"
                + $"/{packs.MediumBoosterReward.Value}/{packs.LargeBoosterReward.Value}; profile {(image.childCount > 0 ? image.GetChild(0).gameObject.name : "none")}"
                + $"\n  gem booster: {booster} owned {player.Boosters[(int)booster]}; gems {player.Gems.Value} coins {player.Coins.Value}; overlay shown"
                + $" {overlay.gameObject.activeSelf} on top {overlay.parent.GetChild(overlay.parent.childCount - 1) == overlay}"
                + $" gems missing {Singleton<NotEnoughGemsRunner>.Instance.GemsMissing.Value}");
        }
    }

    // The scene the engine would load; gives the button components.
    public static MonoBehaviour[] BuildScene() {
        // The stub runs Awake as each component is added, so BindingManager.Instance is set before
        // its fields are filled in; ProfileImage sits under the hidden coin panel, so its
        // component gets Awake but no OnEnable until that panel is activated.
        var canvas = new GameObject("Canvas");
        var overlay = AddHidden("NotEnoughGemsOverlay", canvas);
        var coinPanel = AddHidden("CoinBoosterPurchaseParent", canvas);
        var image = new GameObject("ProfileImage");
        image.transform.SetParent(coinPanel.transform, false);
        image.AddComponent<UIGemToGoldBoosterPopupImage>();
        var gemPanel = AddHidden("GemBoosterPurchaseParent", canvas);
        new GameObject("SceneLoader").AddComponent<SceneLoader>();
        var bindings = new GameObject("BindingManager").AddComponent<BindingManager>();
        bindings.NotEnoughGemsOverlay = overlay;
        bindings.CoinBoosterPurchaseParent = coinPanel.AddComponent<UIPurchaseParent>();
        bindings.GemBoosterPurchaseParent = gemPanel.AddComponent<UIPurchaseParent>();
        var shop = new GameObject("Shop");
        // ShopTests reads the buttons by index in this order.
        return new MonoBehaviour[] { shop.AddComponent<UIGemToGoldBoosters>(), shop.AddComponent<UIGemBoosters>(), shop.AddComponent<UIGemBoosterPopup>() };
    }

    private static GameObject AddHidden(string name, GameObject parent) {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        child.SetActive(false);
        return child;
    }
}
