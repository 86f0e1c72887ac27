using UnityEngine;

public class HelpCs : MonoBehaviour {

	public GameObject helpPopUp;

	// Use this for initialization
	void Start () {
	}

	public void ShowPopUp() {
		helpPopUp.SetActive (true);
		// Zero timescale also freezes physics and Invoke timers until ClosePopUp restores 1.
		Time.timeScale = 0;
	}

	public void ClosePopUp() {
		Time.timeScale = 1;
		helpPopUp.SetActive (false);
	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
