/*
 * Holds the chosen level number, which GamePlayManager reads to unlock the next level.
 */
using UnityEngine;

public class levelselectionNew : MonoBehaviour {

	public static int selectedLevel;
}
