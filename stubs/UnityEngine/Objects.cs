// A stand-in for the Unity engine, written for this game's scripts: objects, game objects,
// components, behaviours and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>A destroyed object, like null, is false.</summary>
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		/// <summary>Clones the object with its children into the running level, active, and returns the
		/// clone of what it was given. References inside the copied tree point to the copies.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject clone = Clone(GameObjectOf(original), null, map);
			foreach (Component c in map.Values.OfType<Component>())
				foreach (FieldInfo f in Fields(c))
					if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object copy)) f.SetValue(c, copy);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.activeSelf = true;
			Player.Wake(clone);
			return map[original];
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var clone = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			clone.transform.parent = parent;
			map[source] = clone;
			foreach (Component c in source.components)
			{
				Component copy = c is Transform ? clone.transform : clone.Attach((Component)Activator.CreateInstance(c.GetType()));
				foreach (FieldInfo f in Fields(c)) f.SetValue(copy, f.GetValue(c));
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children) Clone(child.gameObject, clone.transform, map);
			return clone;
		}

		static GameObject GameObjectOf(Object o) => o as GameObject ?? ((Component)o).gameObject;
		static FieldInfo[] Fields(Component c) => c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);

		public static void Destroy(Object obj) => Destroy(obj, 0);
		/// <summary>Destroys the object at the end of the frame, or t seconds of game time later.</summary>
		public static void Destroy(Object obj, float t) => Player.doomed.Add((obj, Time.time + t));

		public static void DontDestroyOnLoad(Object target) => GameObjectOf(target).kept = true;

		/// <summary>The first live component of that type on an active object.</summary>
		public static Object FindObjectOfType(Type type) =>
			Player.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;

		/// <summary>Made in play it joins the running level; its components wake as they are added.</summary>
		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Player.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Renderer renderer => GetComponent<Renderer>();
		public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Turning on an inactive object wakes what had not woken yet.</summary>
		public void SetActive(bool value)
		{
			bool turnedOn = value && !activeSelf;
			activeSelf = value;
			if (turnedOn) Player.Wake(this);
		}

		internal Component Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
			return c;
		}

		/// <summary>Adds the components that the type requires first.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.required) is null) AddComponent(r.required);
			Component c = Attach((Component)Activator.CreateInstance(type));
			Player.Wake(this);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		/// <summary>This object and all its descendants.</summary>
		internal IEnumerable<GameObject> Family() =>
			new[] { this }.Concat(transform.children.ToList().SelectMany(t => t.gameObject.Family()));

		public static GameObject FindWithTag(string tag) => Player.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Collider collider => GetComponent<Collider>();
		public GUIText guiText => GetComponent<GUIText>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

		public T GetComponent<T>() where T : Component => owner.GetComponent<T>();
		public Component GetComponent(string type) => owner.components.FirstOrDefault(c => c.GetType().Name == type);

		/// <summary>Components of that type on this object and its descendants.</summary>
		public Component[] GetComponentsInChildren(Type type) =>
			owner.Family().SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Runs the routine to its first yield at once; the frame loop resumes it.</summary>
		public void StartCoroutine(IEnumerator routine) => Player.Resume(new Player.Routine { owner = this, body = routine });

		/// <summary>Starts the iterator method of that name.</summary>
		public void StartCoroutine(string methodName) => Player.Resume(new Player.Routine { owner = this, name = methodName,
			body = (IEnumerator)GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null) });

		/// <summary>Ends the running coroutines that were started by that method name, as Unity does.</summary>
		public void StopCoroutine(string methodName) => Player.routines.RemoveAll(r => r.owner == this && r.name == methodName);

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Matrix4x4 localToWorldMatrix =>
			(parentTransform is null ? Matrix4x4.identity : parentTransform.localToWorldMatrix) * Matrix4x4.TRS(localPosition, localRotation, localScale);

		public Vector3 position
		{
			get => parentTransform is null ? localPosition : parentTransform.localToWorldMatrix.MultiplyPoint3x4(localPosition);
			set => localPosition = parentTransform is null ? value : parentTransform.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => parentTransform is null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 up => rotation * Vector3.up;
		public Transform GetChild(int index) => children[index];
		public Vector3 InverseTransformPoint(Vector3 point) => localToWorldMatrix.inverse.MultiplyPoint3x4(point);

		/// <summary>Turns about the object's own axes.</summary>
		public void Rotate(Vector3 eulerAngles) => localRotation = localRotation * Quaternion.Euler(eulerAngles);
		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
	}
}
