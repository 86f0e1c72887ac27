/*
 * Holds the level's result pop-ups and, on completion, raises the saved count of unlocked levels.
 * Instance is set only in Start, on the object's first frame.
 */
using UnityEngine;

public class GamePlayManager : MonoBehaviour {

	public static GamePlayManager Instance;

	public GameObject levelCompletePopUp;

	public GameObject levelFailedPopUp;

	void Start () {
		Instance = this;
	}

	public void LevelCompleteCall () {
		levelCompletePopUp.SetActive (true);
		// The count only rises: with selectedLevel 9, a saved 9 or less becomes 10, and a higher
		// saved value is kept.
		if (PlayerPrefs.GetInt ("unlockedLevels") <= levelselectionNew.selectedLevel) {
			PlayerPrefs.SetInt ("unlockedLevels", levelselectionNew.selectedLevel + 1);
		}
	}

	public void OnLevelFailed () {
		levelFailedPopUp.SetActive (true);
	}
}
