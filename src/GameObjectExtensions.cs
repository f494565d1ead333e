/*
 * Loads a GameObject by Resources path and returns a new instance of it.
 */
using UnityEngine;

public static class GameObjectExtensions {

    public static GameObject InstantiateFromResources(string path) {
        return Object.Instantiate(Resources.Load<GameObject>(path));
    }
}
