// Stand-in for UnityEngine.TooltipAttribute, written for this project's scripts: an inspector label.
namespace UnityEngine;

public class TooltipAttribute : System.Attribute {

    public TooltipAttribute (string text) {
    }
}
