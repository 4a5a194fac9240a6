// A stand-in for the Unity engine, written for this game's scripts: the built-in components and
// assets that they use, each holding its state; there is no renderer, audio device or physics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		bool playing;
		float playedAt, oneShotEnd;

		/// <summary>True while the clip plays (always when looping) or a one-shot has not ended.</summary>
		public bool isPlaying => playing && (bool)clip && (loop || Time.time < playedAt + clip.length) || Time.time < oneShotEnd;

		public void Play()
		{
			playing = true;
			playedAt = Time.time;
		}

		public void Stop() => playing = false;
		public void PlayOneShot(AudioClip clip) => oneShotEnd = Math.Max(oneShotEnd, Time.time + clip.length);
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		public Material() { }
		public Material(Material source)
		{
			name = source.name;
			properties = new Dictionary<string, object>(source.properties);
		}

		public void SetTexture(string propertyName, Texture texture) => properties[propertyName] = texture;
		public Texture GetTexture(string propertyName) => properties.GetValueOrDefault(propertyName) as Texture;
		public void SetFloat(string propertyName, float value) => properties[propertyName] = value;
		public float GetFloat(string propertyName) => properties.GetValueOrDefault(propertyName) as float? ?? 0;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] sharedMaterials = { };
		bool instanced;

		public Material sharedMaterial
		{
			get => sharedMaterials.FirstOrDefault();
			set => sharedMaterials = new[] { value };
		}

		/// <summary>This renderer's own copies of its materials, made on first use.</summary>
		public Material[] materials
		{
			get
			{
				if (!instanced) sharedMaterials = sharedMaterials.Select(m => new Material(m)).ToArray();
				instanced = true;
				return sharedMaterials;
			}
		}

		public Material material => materials[0];
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = { };
		public int[] triangles = { };

		/// <summary>Puts each instance's vertices through its matrix and appends its triangles.</summary>
		public void CombineMeshes(CombineInstance[] combine)
		{
			var v = new List<Vector3>();
			var t = new List<int>();
			foreach (CombineInstance c in combine)
			{
				t.AddRange(c.mesh.triangles.Select(i => i + v.Count));
				v.AddRange(c.mesh.vertices.Select(c.transform.MultiplyPoint3x4));
			}
			vertices = v.ToArray();
			triangles = t.ToArray();
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh;
		public Matrix4x4 transform;
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		/// <summary>An empty mesh is made on first read.</summary>
		public Mesh mesh => sharedMesh ??= new Mesh();
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public struct WheelHit
	{
		public Vector3 point;
	}

	public class WheelCollider : Collider
	{
		public float radius, suspensionDistance;
		/// <summary>The ground contact that the host last set; null while airborne.</summary>
		public WheelHit? contact;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = contact ?? new WheelHit();
			return contact.HasValue;
		}
	}

	public class Rigidbody : Component
	{
		/// <summary>The forces applied so far, summed by the world point they act at.</summary>
		public Dictionary<Vector3, Vector3> forces { get; } = new Dictionary<Vector3, Vector3>();

		public void AddForceAtPosition(Vector3 force, Vector3 position) =>
			forces[position] = forces.GetValueOrDefault(position) + force;
	}

	public struct Particle
	{
		public Vector3 position;
		public float energy;
	}

	public class ParticleEmitter : Component
	{
		public float maxEnergy;
		Particle[] live = { };

		/// <summary>A copy of the live particles; setting it replaces them, and a particle with no energy
		/// left is gone.</summary>
		public Particle[] particles
		{
			get => (Particle[])live.Clone();
			set => live = value.Where(p => p.energy > 0).ToArray();
		}

		public int particleCount => live.Length;
	}
}
