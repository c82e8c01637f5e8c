using UnityEngine;

/// <summary>
/// On each wheel collider. A speed pad shows the fire trails and adds boost to the wheel's motor
/// torque for boostTime seconds.
/// </summary>
public class wheel : MonoBehaviour {
	public float boost = 500f;
	public float boostTime = 2f;
	GameObject trailL, trailR;
	bool boosted;

	/// <summary>
	/// Called by speedboost when this wheel enters the pad; a wheel already boosted ignores it.
	/// </summary>
	public void enterSpeedBoost (GameObject fireTrailL, GameObject fireTrailR) {
		if (boosted)
		{
			return;
		}
		boosted = true;
		trailL = fireTrailL;
		trailR = fireTrailR;
		trailL.SetActive(true);
		trailR.SetActive(true);
		GetComponent<WheelCollider>().motorTorque += boost;
		Invoke("exitSpeedBoost", boostTime);
	}

	/// <summary>
	/// Called by name through Invoke when the boost time is over.
	/// </summary>
	void exitSpeedBoost () {
		GetComponent<WheelCollider>().motorTorque -= boost;
		trailL.SetActive(false);
		trailR.SetActive(false);
		boosted = false;
	}
}
