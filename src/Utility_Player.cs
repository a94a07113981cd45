using UnityEngine;

public static class Utility_Player {

    /// <summary>
    /// nowExp as a percent, 0 to 100, of the exp that the next level needs: nowLevel × 100.
    /// </summary>
    public static float CalculateExpPercent ()
    {
        return Mathf.Clamp01((float)(StaticStatus_Player.NowPlayer.nowExp / (StaticStatus_Player.NowPlayer.nowLevel * 100))) * 100;
    }

    /// <summary>
    /// The gems that the next level costs: nowLevel × 10.
    /// </summary>
    public static int CalculateGemRequired ()
    {
        return StaticStatus_Player.NowPlayer.nowLevel * 10;
    }
}
