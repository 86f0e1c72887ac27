/*
 * Level button: shows its number, locks it unless saved unlockedLevels reaches that number, and
 * when pressed stores the level and loads train selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadCurrentLevel : MonoBehaviour {

	public int currentLevelNum;
	public Text lvlNum;
	public Image lockImg;
	// Use this for initialization
	void Start () {
		lvlNum.text = currentLevelNum.ToString ();
		// An unset key reads as 0, so every level numbered above 0 starts locked.
		if (PlayerPrefs.GetInt ("unlockedLevels") >= currentLevelNum) {
			lockImg.enabled = false;
		} else {
			lockImg.enabled = true;
		}
	}

	public void OnCurrentLevelLoad () {
		print ("currentLevelNum " + currentLevelNum);
		print ("levels unlocked " + PlayerPrefs.GetInt ("unlockedLevels"));
		if (currentLevelNum <= PlayerPrefs.GetInt ("unlockedLevels")) {
			levelselectionNew.selectedLevel = currentLevelNum;
			levelManager.LevelMode = true;
			Application.LoadLevel ("TrainSelectionPage");
			print ("Level" + currentLevelNum);
		}
	}
}
