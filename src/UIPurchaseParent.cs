using UnityEngine;

public class UIPurchaseParent : MonoBehaviour {

    // Activated anew, so children that read the selection in OnEnable show the new one.
    public void ShowInfo() {
        gameObject.SetActive(false);
        gameObject.SetActive(true);
    }
}
