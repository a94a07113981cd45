// Stand-in for UnityEngine.UI.Image, written for this project's scripts: no Unity here; nothing is drawn.
namespace UnityEngine.UI;

public class Image : Behaviour {

    public Sprite sprite;
    public Color color = new Color(1, 1, 1, 1);
}
