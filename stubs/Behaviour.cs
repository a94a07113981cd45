// Stand-in for UnityEngine.Behaviour, written for this project's scripts: no Unity here.
namespace UnityEngine;

public class Behaviour : Component {

    private bool isEnabled = true;

    public bool enabled {
        get => isEnabled;
        set {
            isEnabled = value;
            gameObject.Refresh();
        }
    }
}
