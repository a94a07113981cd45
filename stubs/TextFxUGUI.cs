// Stand-in for the TextFx asset's TextFxUGUI, written for this project's scripts: a Text; its
// animations are not rebuilt.
using UnityEngine.UI;

namespace TextFx;

public class TextFxUGUI : Text {
}
