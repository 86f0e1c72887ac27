/*
 * Holds one static mode flag shared by every script.
 */
using UnityEngine;

public class levelManager : MonoBehaviour {

	public static bool LevelMode;
}
