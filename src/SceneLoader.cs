/*
 * A scene component whose Awake makes it reachable through Instance.
 */
using UnityEngine;

public class SceneLoader : MonoBehaviour {

    public static SceneLoader Instance;

    protected void Awake() {
        Instance = this;
    }
}
