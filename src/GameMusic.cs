/*
 * Holds the key for the main music track.
 */
using UnityEngine;

public static class GameMusic {
	public const string MAIN_MUSIC = "MAIN_MUSIC";
}
