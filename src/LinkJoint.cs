/*
 * Watches this object's ConfigurableJoint: two seconds after Start it sets break force and torque
 * to 3000, and once the joint is gone it shows the break particle and fails the level a second
 * later.
 */
using UnityEngine;

public class LinkJoint : MonoBehaviour {

	public GameObject breakParticle;

	private bool linkConnected;
	// Use this for initialization
	void Start () {

		linkConnected = true;

		Invoke ("ChangeForces", 2);

	}

	void ChangeForces () {

		GetComponent<ConfigurableJoint> ().breakForce = 3000;
		GetComponent<ConfigurableJoint> ().breakTorque = 3000;

	}
		
	void LfCall () {

		GamePlayManager .Instance .OnLevelFailed ();
	}
	// Update is called once per frame
	void Update () {

		// The flag limits this to one run; otherwise each later frame would queue another failure
		// call.
		if (!GetComponent<ConfigurableJoint> () && linkConnected) {

			linkConnected = false;

			Invoke ("LfCall", 1);

			if (breakParticle) {

				breakParticle.SetActive (true);

			}

			print ("joint breaked");

		}
	}
}
