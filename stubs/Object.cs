// Stand-in for UnityEngine.Object, written for this project's scripts: no Unity here.
namespace UnityEngine;

public class Object {

    public virtual string name { get; set; }

    /// <summary>
    /// Copies a GameObject with its children and components and their field values, at the root,
    /// active as the original is; the copy is named as Unity names it.
    /// </summary>
    public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
        GameObject source = original as GameObject;
        GameObject copy = source.Copy(null);
        copy.name = source.name + "(Clone)";
        copy.transform.localPosition = position;
        copy.transform.localRotation = rotation;
        copy.Refresh();
        return copy as T;
    }

    /// <summary>
    /// GameObjects only: at once, or after the given seconds of frames.
    /// </summary>
    public static void Destroy (Object obj, float t = 0) {
        if (t <= 0) {
            ((GameObject)obj).DestroyNow();
        } else {
            Engine.destroys.Add((obj, Time.fixedTime + t));
        }
    }
}
