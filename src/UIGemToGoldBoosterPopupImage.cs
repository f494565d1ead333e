/*
 * On each enable, removes every child and loads a prefab from Resources named after
 * GemToGoldBoosterRunner's current pack, such as UI/GemBoosterProfiles/GemBooster.CoinPack01,
 * parented without keeping its world position.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGemToGoldBoosterPopupImage : MonoBehaviour {

    protected void OnEnable() {
        foreach (Transform child in transform) {
            DestroyImmediate(child.gameObject);
        }
        var profile = GameObjectExtensions.InstantiateFromResources(GetPrefabPath());
        profile.transform.SetParent(transform, false);
    }

    private string GetPrefabPath() {
        return "UI/GemBoosterProfiles/GemBooster." + Singleton<GemToGoldBoosterRunner>.Instance.CurrentBooster.Value;
    }
}
