/*
 * Drives a train each frame by applying torque to its wheel rigidbodies, reading speed from the
 * first wheel's velocity and, in level mode, showing it in a UI text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChainedTrainMovement : MonoBehaviour
{
	[SerializeField]
	private Rigidbody[] _WheelRigidBodys;

	public int _iConstantForMoveVelocity;

	public float _fTrainMoveVelocity;

	public float currentMaxSpeed;

	public float m_fTrainSpeed;

	public float m_fTrainSpeed_meter;

	private bool goingSlow;

	private bool goingSpeed;

	private bool crowdSnd;

	public Text _gSpeed;

	public bool isBrake;

	private void Start()
	{
		_gSpeed = GameObject.Find("SpeedTextOpp").GetComponent<Text>();
	}

	private void Update()
	{
		if (levelManager.LevelMode)
		{
			_gSpeed.text = m_fTrainSpeed_meter.ToString();
		}

		UpdateWheelRigidBodies();	
	}

	public void UpdateWheelRigidBodies()
	{
		if (this._WheelRigidBodys.Length > 0)
		{
			// Squared speed is truncated to int and then integer-divided by 5; e.g. velocity
			// (3,4,0) gives 25, then 5.
			this.m_fTrainSpeed = (int)this._WheelRigidBodys[0].velocity.sqrMagnitude / 5;
			this.m_fTrainSpeed_meter = (int)this._WheelRigidBodys[0].velocity.sqrMagnitude;
			for (int i = 0; i < this._WheelRigidBodys.Length; i++)
			{
				if (this.isBrake)
				{
					this._fTrainMoveVelocity = 0f;
				}
				else
				{
					// This runs once per wheel, so the torque value eases toward the constant
					// several times per frame.
					this._fTrainMoveVelocity = Mathf.Lerp(this._fTrainMoveVelocity, this._iConstantForMoveVelocity, 0.01f * Time.deltaTime);
				}
				// The torque stops once the divided speed reaches the cap; braking only zeroes the
				// torque and applies no opposing force.
				if (this.m_fTrainSpeed < currentMaxSpeed)
				{
					this._WheelRigidBodys[i].AddRelativeTorque(this._fTrainMoveVelocity, 0f, 0f);
				}
			}
		}
	}
}
