/*
 * Trigger that passes both fire trail objects to the wheel on any collider named colLB, colLF,
 * colRB or colRF that enters it.
 */
using UnityEngine;

public class speedboost : MonoBehaviour {
	public GameObject fireTrailL;
	public GameObject fireTrailR;

	void OnTriggerEnter(Collider col) 
	{
		if(col.name == "colLB" || col.name == "colLF" ||
		   col.name == "colRB" || col.name == "colRF")
		{
			col.GetComponent<wheel> ().enterSpeedBoost (fireTrailL, fireTrailR);
		}


			}
}
