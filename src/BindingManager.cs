/*
 * Lends other code the scene's overlay and purchase panels through Instance, which each new
 * component's Awake takes over.
 */
using UnityEngine;

public class BindingManager : MonoBehaviour {

    public static BindingManager Instance;

    public GameObject NotEnoughGemsOverlay;

    public UIPurchaseParent CoinBoosterPurchaseParent;

    public UIPurchaseParent GemBoosterPurchaseParent;

    protected void Awake() {
        Instance = this;
    }
}
