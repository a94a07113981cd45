/*
 * Builds the store address from Application.identifier once, when StaticWord is first used.
 */
using UnityEngine;

public static class StaticWord {

    public static string androidMarket = "market://details?id=" + Application.identifier;
}
