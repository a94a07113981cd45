// Stand-in for UnityEngine.GameObject, written for this project's scripts: no Unity here.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object {

    internal readonly List<Component> components = new List<Component>();
    private bool active = true;
    private bool destroyed;

    public string tag = "Untagged";

    public Transform transform { get; }

    public GameObject (string name) {
        this.name = name;
        transform = new Transform { gameObject = this };
        components.Add(transform);
        Engine.roots.Add(this);
    }

    public bool activeSelf => active;

    public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public T AddComponent<T> () where T : Component, new() {
        T added = new T { gameObject = this };
        components.Add(added);
        Refresh();
        return added;
    }

    public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

    public T[] GetComponents<T> () => components.OfType<T>().ToArray();

    public void SetActive (bool value) {
        active = value;
        Refresh();
    }

    /// <summary>
    /// The first active object of that name in the open scene, or null.
    /// </summary>
    public static GameObject Find (string name) => Engine.All().FirstOrDefault(g => g.activeInHierarchy && g.name == name);

    internal IEnumerable<GameObject> Tree () => new[] { this }.Concat(transform.children.ToList().SelectMany(c => c.gameObject.Tree()));

    internal void Refresh () {
        foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
            behaviour.Refresh();
        }
        foreach (Transform child in transform.children.ToList()) {
            child.gameObject.Refresh();
        }
    }

    internal GameObject Copy (Transform parent) {
        GameObject copy = new GameObject(name) { active = false, tag = tag };
        if (parent != null) {
            copy.transform.Attach(parent);
        }
        copy.transform.localPosition = transform.localPosition;
        copy.transform.localRotation = transform.localRotation;
        copy.transform.localScale = transform.localScale;
        // Components are copied field by field, so a field that points at another object or
        // component in this tree still points at the original. Unity's Instantiate instead points
        // such references at the copies.
        foreach (Component component in components.Where(c => c != transform)) {
            copy.components.Add(component.CloneTo(copy));
        }
        foreach (Transform child in transform.children) {
            child.gameObject.Copy(copy.transform);
        }
        copy.active = active;
        return copy;
    }

    internal void DestroyNow () {
        if (destroyed) {
            return;
        }
        destroyed = true;
        if (transform.parent == null) {
            Engine.roots.Remove(this);
        } else {
            transform.parent.children.Remove(transform);
        }
        Refresh();
    }
}
