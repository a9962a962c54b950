// Stand-in for UnityEngine's object model (Object, GameObject, Component, MonoBehaviour, Transform):
// only the members that the scripts and the example call, doing the work in small.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		internal float destroyAt = float.PositiveInfinity;

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		internal Object Copy() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			var clone = Engine.Clone((GameObject)original, map);
			clone.name = original.name + "(Clone)";
			Engine.Place(clone.transform, position, rotation);
			Engine.Remap(map);
			foreach (var c in map.Values.OfType<MonoBehaviour>())
				Engine.Send(c, "Awake", null);
			return clone;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		/// <summary>
		/// Only scene GameObjects are removed once destroyAt passes; a component given here stays
		/// in use, unlike Unity, which removes it.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, prefab;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (!Engine.makingPrefab)
				Engine.scene.Add(this);
			prefab = Engine.makingPrefab;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			var b = c as MonoBehaviour;
			if (b != null && !prefab) {
				if (Engine.building) Engine.toAwake.Add(b);
				else Engine.Send(b, "Awake", null);
			}
			return c;
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(g => g.active && !g.destroyed && g.name == name);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, SendMessageOptions.RequireReceiver); }

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			bool received = false;
			foreach (var c in components.ToList())
				received |= Engine.Send(c, methodName, null);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Engine.Write("Error: SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Light light { get { return GetComponent<Light>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		internal int guiDepth;
	}

	public enum Space { World }

	public sealed class Transform : Component, IEnumerable
	{
		/// <summary>
		/// A plain world-space field: moving a parent leaves its children where they were, unlike
		/// Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;

		public Transform parent
		{
			get { return _parent; }
			set {
				// A null parent throws here, unlike Unity, which detaches the transform.
				_parent = value;
				value.children.Add(this);
				if (value.gameObject.prefab && !gameObject.prefab) {
					gameObject.prefab = true;
					Engine.scene.Remove(gameObject);
				}
			}
		}

		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void LookAt(Vector3 worldPosition)
		{
			var dir = worldPosition - position;
			if (dir.magnitude > 1e-6f)
				rotation = Quaternion.LookRotation(dir, Vector3.up);
		}

		public void Translate(Vector3 translation, Space relativeTo) { position = position + translation; }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}
}
