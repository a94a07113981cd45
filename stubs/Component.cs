// Stand-in for UnityEngine.Component, written for this project's scripts: no Unity here.
namespace UnityEngine;

public class Component : Object {

    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;

    public override string name { get => gameObject.name; set => gameObject.name = value; }

    public T GetComponent<T> () => gameObject.GetComponent<T>();

    internal virtual Component CloneTo (GameObject owner) {
        Component copy = (Component)MemberwiseClone();
        copy.gameObject = owner;
        return copy;
    }
}
