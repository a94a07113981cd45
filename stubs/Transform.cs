// Stand-in for UnityEngine.Transform, written for this project's scripts: no Unity here.
// World place follows the parents' positions and rotations; scale is kept but not carried down.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component {

    internal readonly List<Transform> children = new List<Transform>();
    private Transform parentTransform;

    public Vector3 localPosition;
    public Quaternion localRotation = Quaternion.identity;
    public Vector3 localScale = new Vector3(1, 1, 1);

    public Transform parent { get => parentTransform; set => SetParent(value); }

    public int childCount => children.Count;

    public Transform GetChild (int index) => children[index];

    public void SetParent (Transform newParent) {
        SetParent(newParent, true);
    }

    public void SetParent (Transform newParent, bool worldPositionStays) {
        Vector3 keptPosition = position;
        Quaternion keptRotation = rotation;
        Attach(newParent);
        // Only position and rotation are kept; localScale stays as it was, whereas Unity also
        // adjusts the local scale so the world scale is kept.
        if (worldPositionStays) {
            position = keptPosition;
            rotation = keptRotation;
        }
        gameObject.Refresh();
    }

    internal void Attach (Transform newParent) {
        if (parentTransform == null) {
            Engine.roots.Remove(gameObject);
        } else {
            parentTransform.children.Remove(this);
        }
        parentTransform = newParent;
        if (newParent == null) {
            Engine.roots.Add(gameObject);
        } else {
            newParent.children.Add(this);
        }
    }

    public Vector3 position {
        get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
        set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
    }

    public Quaternion rotation {
        get => parent == null ? localRotation : parent.rotation * localRotation;
        set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
    }

    public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }

    /// <summary>
    /// Moves in the object's own space.
    /// </summary>
    public void Translate (Vector3 translation) {
        position = position + rotation * translation;
    }
}
