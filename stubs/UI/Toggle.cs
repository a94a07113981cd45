// Stand-in for UnityEngine.UI.Toggle, written for this project's scripts: no Unity here.
// A scene wires its handler to onValueChanged, which a new value fires.
using System;

namespace UnityEngine.UI;

public class Toggle : Behaviour {

    private bool on = true;

    public Action<bool> onValueChanged;

    public bool isOn {
        get => on;
        set {
            if (on != value) {
                on = value;
                onValueChanged?.Invoke(value);
            }
        }
    }
}
