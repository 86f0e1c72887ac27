/*
 * Each frame, casts a ray up to 50 units ahead and brakes the parent ChainedTrainMovement on
 * hitting a stopper, signal exit or finish point. Reaching the finish point also schedules the
 * level-complete call four seconds later.
 */
using UnityEngine;

public class ChainedTrainRaycast : MonoBehaviour {

	private float dist;

	private bool finished;

	// Use this for initialization
	void Start () {
		// How far into the scene the ray is casted.
		dist = 50f;
	}

	void LevelComplete() {
		GamePlayManager.Instance.LevelCompleteCall ();
	}

	// Update is called once per frame
	void Update () {

		RaycastHit hit;

		Vector3 forward = transform.TransformDirection(Vector3.forward) * dist;
		Debug.DrawRay (transform.position, forward, Color.green);

		if (Physics.Raycast (transform.position, forward, out hit, dist)){
			if (hit.collider.gameObject.name == "ChainedTrainStopper") {
				GetComponentInParent<ChainedTrainMovement> ().isBrake = true;
			}
			if (hit.collider.gameObject.name == "SignalExitCollider") {
				GetComponentInParent<ChainedTrainMovement> ().isBrake = true;
			}
			if (hit.collider.gameObject.name == "ChainedTrainFinishPoint") {
				GetComponentInParent<ChainedTrainMovement> ().isBrake = true;
				// The flag stops later frames that still hit the finish point from scheduling the
				// call again.
				if (!finished) {
					finished = true;
					Invoke("LevelComplete" , 4f);
				}
			}
		}
	}
}
