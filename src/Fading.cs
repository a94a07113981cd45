using UnityEngine;

/// <summary>
/// Fades the screen out (direction 1) or in (-1) at fadeSpeed a second; drawing the fade is the
/// renderer's.
/// </summary>
public class Fading : MonoBehaviour {

    public float fadeSpeed = 0.8f;
    public float alpha;
    private int fadeDir;

    void Update ()
    {
        alpha = Mathf.Clamp01(alpha + fadeDir * fadeSpeed * Time.deltaTime);
    }

    public float BeginFade (int direction)
    {
        fadeDir = direction;
        return fadeSpeed;
    }
}
