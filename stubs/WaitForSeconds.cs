// Stand-in for UnityEngine.WaitForSeconds, written for this project's scripts: no Unity here.
namespace UnityEngine;

public class WaitForSeconds {

    internal readonly float seconds;

    public WaitForSeconds (float seconds) {
        this.seconds = seconds;
    }
}
