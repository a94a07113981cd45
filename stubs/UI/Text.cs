// Stand-in for UnityEngine.UI.Text, written for this project's scripts: no Unity here; nothing is drawn.
namespace UnityEngine.UI;

public class Text : Behaviour {

    public string text = string.Empty;
}
