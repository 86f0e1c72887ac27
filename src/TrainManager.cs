/*
 * Keeps a static position count that zone-trigger scripts update.
 */
using UnityEngine;

public class TrainManager : MonoBehaviour {

	public static int currentPos;
}
