/*
 * When an AiTrain-tagged collider enters this trigger, hides the assigned stopper and releases the
 * brake on the ChainedTrain-tagged object.
 */
using UnityEngine;

public class ChainedTrainSignal : MonoBehaviour {

	public GameObject ChainTrainStopper;

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "AiTrain") {
			ChainTrainStopper.SetActive (false);
			GameObject.FindGameObjectWithTag ("ChainedTrain").GetComponent<ChainedTrainMovement> ().isBrake = false;
		}
	}
}
