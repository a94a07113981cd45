// Stand-in for UnityEngine.SerializeField, written for this project's scripts: an inspector mark.
namespace UnityEngine;

public class SerializeFieldAttribute : System.Attribute {
}
