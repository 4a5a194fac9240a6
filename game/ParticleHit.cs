using UnityEngine;

public class ParticleHit : MonoBehaviour {
	void LateUpdate(){
		Particle[] particles =
			particleEmitter.particles;

		// With no live particles there is no particles[0] to read.
		if (particles.Length == 0) return;
		print("Particle" + 1 + "energy is" + particles[0].energy);

		// Energy above maxEnergy is treated as the marker of a surface hit.
		if  (particles[0].energy > particleEmitter.maxEnergy) {
			print ("Hit Surface.");
		}
	}
}
