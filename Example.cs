// Builds a level as its scene would, and plays it.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
	public static ChainedTrainMovement Level()
	{
		// Clears the scene list and any pending Invoke calls, so each call to Level builds on an
		// empty scene, but Time.time keeps running.
		Application.LoadLevel("GamePlay");
		var manager = new GameObject("GamePlayManager").AddComponent<GamePlayManager>();
		manager.levelCompletePopUp = new GameObject("LevelCompletePopUp") { activeSelf = false };
		manager.levelFailedPopUp = new GameObject("LevelFailedPopUp") { activeSelf = false };
		new GameObject("SpeedTextOpp").AddComponent<Text>();
		var train = new GameObject("Train") { tag = "ChainedTrain" }.AddComponent<ChainedTrainMovement>();
		// The wheel list is non-public, so reflection fills it with a single Rigidbody on the
		// train object itself.
		train.GetType().GetField("_WheelRigidBodys", BindingFlags.NonPublic | BindingFlags.Instance)
			.SetValue(train, new[] { train.gameObject.AddComponent<Rigidbody>() });
		train._iConstantForMoveVelocity = 1000;
		train.currentMaxSpeed = 20;
		train.gameObject.AddComponent<ChainedTrainRaycast>();
		// The signal's stopper sits 10 units ahead along z and the finish point 40 units ahead,
		// and each has a collider for raycasts to find.
		var stopper = new GameObject("ChainedTrainStopper");
		stopper.AddComponent<Collider>().transform.position = Vector3.forward * 10;
		new GameObject("Signal").AddComponent<ChainedTrainSignal>().ChainTrainStopper = stopper;
		new GameObject("ChainedTrainFinishPoint").AddComponent<Collider>().transform.position = Vector3.forward * 40;
		return train;
	}

	/// <summary>
	/// Sends OnTriggerEnter to every component of the object named zone, passing the collider of a
	/// new object that is named and tagged with the given tag.
	/// </summary>
	public static void Enter(string zone, string tag) =>
		GameObject.Find(zone).SendMessage("OnTriggerEnter", new GameObject(tag) { tag = tag }.AddComponent<Collider>());

	public static void Main()
	{
		var train = Level();
		// Twelve half-second frames cover six seconds, and the AI train enters the signal after
		// three frames, at 1.5 s.
		for (int frame = 1; frame <= 12; frame++)
		{
			if (frame == 4)
			{
				Enter("Signal", "AiTrain");
				Console.WriteLine($"AI train passed: brake {train.isBrake}");
			}
			GameObject.Frame(0.5f);
			Console.WriteLine($"{Time.time}s: speed {train.m_fTrainSpeed_meter}, brake {train.isBrake}, complete {GamePlayManager.Instance.levelCompletePopUp.activeSelf}");
		}
	}
}
