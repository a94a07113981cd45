// Stand-in for UnityEngine.HeaderAttribute, written for this project's scripts: an inspector label.
namespace UnityEngine;

public class HeaderAttribute : System.Attribute {

    public HeaderAttribute (string text) {
    }
}
