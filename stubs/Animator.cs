// Stand-in for UnityEngine.Animator, written for this project's scripts: no Unity here; it keeps
// the flags that the scripts set, and plays no animation.
using System.Collections.Generic;

namespace UnityEngine;

public class Animator : Behaviour {

    private Dictionary<string, bool> flags = new Dictionary<string, bool>();

    public void SetBool (string name, bool value) {
        flags[name] = value;
    }

    public bool GetBool (string name) => flags.TryGetValue(name, out bool value) && value;

    internal override Component CloneTo (GameObject owner) {
        Animator copy = (Animator)base.CloneTo(owner);
        copy.flags = new Dictionary<string, bool>(flags);
        return copy;
    }
}
