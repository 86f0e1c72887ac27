/*
 * xUnit tests that build the level with Example.Level, advance it in half-second frames, and check
 * top speed, braking at the signal, level completion, link breaking, pausing, level unlocking and
 * trigger counting. Level clears the scene, but static state such as PlayerPrefs, Time, the level
 * flags and TrainManager.currentPos carries over between tests, so the tests set the values they
 * depend on.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Example;

public class GameTests
{
	static void Play(int frames) { while (frames-- > 0) GameObject.Frame(0.5f); }

	[Fact]
	public void TrainRunsUpToTopSpeed()
	{
		var train = Level();
		// Moves the train to z 50, past the stopper at 10 and the finish at 40, so neither lies
		// ahead of it along z.
		train.transform.position = Vector3.forward * 50;
		levelManager.LevelMode = true;
		Play(10);
		// Speed is sampled after five seconds and must stay the same over five more frames,
		// meaning it has reached its cap.
		var speed = train.m_fTrainSpeed;
		Play(5);
		Assert.True(speed >= train.currentMaxSpeed && speed == train.m_fTrainSpeed);
		Assert.Equal(train.m_fTrainSpeed_meter + "", GameObject.Find("SpeedTextOpp").GetComponent<Text>().text);
	}

	[Fact]
	public void AiTrainClearsSignalAndFinishCompletesLevel()
	{
		var train = Level();
		levelselectionNew.selectedLevel = 9;
		Play(2);
		// A Car entering the signal is expected to brake the train, and an AiTrain entering it to
		// release the brake.
		Enter("Signal", "Car");
		Assert.True(train.isBrake);
		Enter("Signal", "AiTrain");
		Assert.False(train.isBrake);
		Play(8);
		var popUp = GamePlayManager.Instance.levelCompletePopUp;
		Assert.True(train.isBrake && !popUp.activeSelf);
		Play(1);
		// Expects selectedLevel 9 plus 1 to be saved, which holds while the stored count is 9 or
		// less.
		Assert.Equal((true, 10), (popUp.activeSelf, PlayerPrefs.GetInt("unlockedLevels")));
	}

	[Fact]
	public void BrokenLinkFailsLevel()
	{
		var joint = Level().gameObject.AddComponent<ConfigurableJoint>();
		var particle = new GameObject("BreakParticle") { activeSelf = false };
		joint.gameObject.AddComponent<LinkJoint>().breakParticle = particle;
		Play(5);
		Assert.Equal((3000f, 3000f), (joint.breakForce, joint.breakTorque));
		// Removing the joint right away lets the next three frames detect the broken link.
		Object.Destroy(joint);
		Play(3);
		Assert.True(particle.activeSelf && GamePlayManager.Instance.levelFailedPopUp.activeSelf);
	}

	[Fact]
	public void HelpPopUpPausesGame()
	{
		var help = new GameObject("Help").AddComponent<HelpCs>();
		var popUp = help.helpPopUp = new GameObject("HelpPopUp") { activeSelf = false };
		help.ShowPopUp();
		// A time scale of 0 makes Frame's deltaTime 0, so nothing moves while help is open.
		Assert.Equal((true, 0f), (popUp.activeSelf, Time.timeScale));
		help.ClosePopUp();
		Assert.Equal((false, 1f), (popUp.activeSelf, Time.timeScale));
	}

	[Fact]
	public void LevelButtonShowsLockAndLoadsTrainSelection()
	{
		Level();
		var ui = new GameObject("Level3");
		var button = ui.AddComponent<LoadCurrentLevel>();
		button.currentLevelNum = 3;
		button.lvlNum = ui.AddComponent<Text>();
		button.lockImg = ui.AddComponent<Image>();
		// With 2 levels unlocked, level 3 shows its lock and no new level loads. After the count
		// rises to 3, the button loads the train selection page.
		PlayerPrefs.SetInt("unlockedLevels", 2);
		levelManager.LevelMode = false;
		Play(1);
		button.OnCurrentLevelLoad();
		Assert.Equal(("3", true, "GamePlay"), (button.lvlNum.text, button.lockImg.enabled, Application.loadedLevelName));
		PlayerPrefs.SetInt("unlockedLevels", 3);
		button.OnCurrentLevelLoad();
		Assert.Equal((3, true, "TrainSelectionPage"), (levelselectionNew.selectedLevel, levelManager.LevelMode, Application.loadedLevelName));
	}

	[Fact]
	public void DriverEnteringZoneCountsPosition()
	{
		new GameObject("Zone").AddComponent<TrainTriggerCheck>();
		TrainManager.currentPos = 0;
		// Only the TrainDriver entry is expected to count, so the total goes from 0 to 1.
		Enter("Zone", "Passenger");
		Enter("Zone", "TrainDriver");
		Assert.Equal(1, TrainManager.currentPos);
	}
}
