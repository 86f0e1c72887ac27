using UnityEngine;

public class TrainTriggerCheck : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "TrainDriver") {
			// Every entry counts, so re-entering a zone advances the count again.
			TrainManager.currentPos++;
		}
	}
}
