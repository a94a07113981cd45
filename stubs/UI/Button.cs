// Stand-in for UnityEngine.UI.Button, written for this project's scripts: no Unity here.
// A scene wires its handler to onClick, and a click calls it.
using System;

namespace UnityEngine.UI;

public class Button : Behaviour {

    public Action onClick;
}
