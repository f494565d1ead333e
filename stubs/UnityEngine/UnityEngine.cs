// A plain stand-in for the few Unity engine members these scripts call; not the engine. Messages
// (Awake, OnEnable, OnDestroy) are non-public methods found by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public string name;

        public static void DestroyImmediate(GameObject obj) {
            obj.transform.SetParent(null, false);
            obj.Send("OnDestroy");
        }

        /// <summary>
        /// Returns a blank object with the same name and no components or children; Unity clones
        /// both and adds "(Clone)" to the name.
        /// </summary>
        public static GameObject Instantiate(GameObject original) => new GameObject(original.name);
    }

    public class GameObject : Object {
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        private bool activeInHierarchy => activeSelf && (transform.parent?.gameObject.activeInHierarchy ?? true);

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            // Awake runs here even under an inactive parent; Unity holds Awake back until the
            // object becomes active.
            component.Send("Awake");
            if (activeInHierarchy) {
                component.Send("OnEnable");
            }
            return component;
        }

        /// <summary>
        /// Deactivating sends no OnDisable here, unlike Unity.
        /// </summary>
        public void SetActive(bool value) {
            var wasActive = activeInHierarchy;
            activeSelf = value;
            if (!wasActive && activeInHierarchy) {
                Enable();
            }
        }

        private void Enable() {
            Send("OnEnable");
            foreach (Transform child in transform) {
                if (child.gameObject.activeSelf) {
                    child.gameObject.Enable();
                }
            }
        }

        internal void Send(string message) => components.ForEach(component => component.Send(message));
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        internal void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component, IEnumerable {
        private readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent, bool worldPositionStays) {
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
        }

        public void SetAsLastSibling() => SetParent(parent, true);

        // A copy, so that a child may be destroyed while the loop runs.
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    public static class Resources {
        // The art is not here: a blank GameObject named after the path's last part stands in.
        public static T Load<T>(string path) where T : Object => new GameObject(path.Substring(path.LastIndexOf('/') + 1)) as T;
    }

    public static class Debug {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.UI { }
