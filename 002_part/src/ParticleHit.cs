using UnityEngine;

public class ParticleHit : MonoBehaviour {
	void LateUpdate(){
		Particle[] particles =
			particleEmitter.particles;

		// With no live particles, particles[0] throws.
		print("Particle" + 1 + "energy is" + particles[0].energy);

		// Energy above maxEnergy is treated as the marker of a surface hit.
		if  (particles[0].energy > particleEmitter.maxEnergy) {
			print ("Hit Surface.");
		}
	}
}
