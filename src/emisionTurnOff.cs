/*
 * Polls the static buttons.waterPressed each frame and turns this object's particle emission on
 * only while it is true.
 */
using UnityEngine;

public class emisionTurnOff : MonoBehaviour {
	
	void Start () {
	
	}
	void Update () {
        if (!buttons.waterPressed)
        {
            gameObject.GetComponent<ParticleSystem>().enableEmission = false;
        }
        else
        {
            gameObject.GetComponent<ParticleSystem>().enableEmission = true;
        }
    }
}
