/*
 * Advances this object's particle system, children included, by one time step each fixed update
 * without restarting.
 */
using UnityEngine;

public class fireTrail : MonoBehaviour {
	private ParticleSystem particles;
	
	// Use this for initialization
	private void Start() {
		particles = GetComponent<ParticleSystem>();
	}

	private void FixedUpdate() {
		particles.Simulate (Time.deltaTime , true , false);
	}
}
