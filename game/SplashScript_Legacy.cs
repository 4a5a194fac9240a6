/*
 * Each frame, every particle whose energy exceeds the emitter's maximum spawns a splash for half a
 * second and has its energy zeroed.
 */
using UnityEngine;

public class SplashScript_Legacy : MonoBehaviour {
	public Transform splash;

	void LateUpdate () {
		Particle[] particles = particleEmitter.particles;
		
		for (int i = 0; i < particleEmitter.particleCount; i++) { 
			if  (particles[i].energy > particleEmitter.maxEnergy) {
				Transform splashly = (Transform)Instantiate(splash, particles[i].position, Quaternion.identity);
				particles[i].energy = 0;
				Destroy (splashly.gameObject, 0.5f);
				
			}
		}
		// Assigning the array back applies the zeroed energies to the emitter.
		particleEmitter.particles = particles;
	}
}
