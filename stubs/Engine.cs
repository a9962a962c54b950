// Stand-in for the Unity engine's player loop and the host's side of it: registers levels, loads
// them, runs frames (Start, physics, Update, animation events, OnGUI, destroys, level loads), feeds
// one-frame input, and keeps the log and what the GUI drew.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float step = 1f / 60;
		internal static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<MonoBehaviour> toAwake = new List<MonoBehaviour>();
		internal static List<Drawn> drawn = new List<Drawn>();
		static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static bool building, makingPrefab, quitting;
		internal static int pendingLevel = -1;

		public static readonly List<string> Log = new List<string>();
		/// <summary>What the GUI drew in the last frame.</summary>
		public static List<Drawn> Drawn { get { return drawn; } }
		public static bool Quitting { get { return quitting; } }
		public static IEnumerable<GameObject> Objects { get { return scene.Where(g => !g.destroyed).ToList(); } }

		public static void AddLevel(string name, Action build) { levels.Add(new KeyValuePair<string, Action>(name, build)); }

		/// <summary>A new game: what survives loads is cleared, then the level is loaded.</summary>
		public static void Start(string level)
		{
			Time.timeScale = 1;
			Time.time = 0;
			PlayerPrefs.ints.Clear();
			HeyzapAds.started = false;
			HZInterstitialAd.ready.Clear();
			Log.Clear();
			quitting = false;
			Load(levels.FindIndex(l => l.Key == level));
		}

		static void Load(int index)
		{
			foreach (var g in scene)
				g.destroyed = true;
			scene.Clear();
			contacts.Clear();
			drawn = new List<Drawn>();
			pendingLevel = -1;
			Application.loadedLevel = index;
			Write("Loaded level " + levels[index].Key);
			building = true;
			levels[index].Value();
			building = false;
			foreach (var b in toAwake.ToList())
				Send(b, "Awake", null);
			toAwake.Clear();
		}

		/// <summary>A template outside the scene: no messages, not found by GameObject.Find.</summary>
		public static GameObject Prefab(string name)
		{
			makingPrefab = true;
			var g = new GameObject(name);
			makingPrefab = false;
			return g;
		}

		public static void Click(float x, float y)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Input.mouseDown = true;
			Frame();
		}

		/// <summary>A touch also acts as the mouse, as Unity does by default.</summary>
		public static void Touch(float x, float y)
		{
			Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector3(x, Screen.height - y, 0) } };
			Click(x, y);
		}

		public static void Key(KeyCode key)
		{
			Input.key = key;
			Frame();
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / step) && !quitting; i++)
				Frame();
		}

		public static void Frame()
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Behaviours())
				if (!b.started) {
					b.started = true;
					Send(b, "Start", null);
				}
			Physics();
			foreach (var b in Behaviours())
				Send(b, "Update", null);
			foreach (var a in Live<Animator>())
				foreach (var e in a.due.Where(e => e.at <= Time.time).ToList()) {
					a.due.Remove(e);
					a.gameObject.SendMessage(e.function);
				}
			Gui();
			foreach (var g in scene.Where(g => g.destroyAt <= Time.time).ToList())
				Remove(g);
			if (pendingLevel >= 0)
				Load(pendingLevel);
			Input.mouseDown = false;
			Input.key = null;
			Input.touches = new Touch[0];
		}

		/// <summary>A gizmo pass, as the editor draws one.</summary>
		public static List<Drawn> DrawGizmos()
		{
			Gizmos.drawn.Clear();
			foreach (var b in Behaviours())
				Send(b, "OnDrawGizmos", null);
			return Gizmos.drawn.ToList();
		}

		internal static void Write(string line) { Log.Add(line); }

		internal static IEnumerable<T> Live<T>() where T : Component
		{
			return scene.Where(g => g.active && !g.destroyed).SelectMany(g => g.components.OfType<T>()).ToList();
		}

		static List<MonoBehaviour> Behaviours() { return Live<MonoBehaviour>().ToList(); }

		static void Remove(GameObject g)
		{
			g.destroyed = true;
			scene.Remove(g);
			foreach (var c in g.components)
				c.destroyed = true;
			foreach (Transform child in g.transform)
				Remove(child.gameObject);
			if (g.transform.parent != null)
				g.transform.parent.children.Remove(g.transform);
		}

		/// <summary>
		/// Colliders are spheres of their radius and only report contacts here; bodies pass through
		/// one another, and mass is ignored. Unity resolves collisions instead.
		/// </summary>
		static void Physics()
		{
			float dt = Time.deltaTime;
			foreach (var rb in Live<Rigidbody>()) {
				var t = rb.transform;
				rb.velocity = rb.velocity + new Vector3(0, -9.81f, 0) * dt;
				t.position = t.position + rb.velocity * dt;
				float spin = rb.angularVelocity.magnitude * dt * 57.29578f;
				if (spin > 0)
					t.rotation = Quaternion.AngleAxis(spin, rb.angularVelocity) * t.rotation;
			}
			var colliders = Live<Collider>().ToList();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					bool overlap = (a.transform.position - b.transform.position).magnitude < a.radius + b.radius;
					if (!overlap)
						contacts.Remove((a, b));
					else if (contacts.Add((a, b))) {
						Enter(a, b);
						Enter(b, a);
					}
				}
		}

		static void Enter(Collider self, Collider other)
		{
			// Trigger and collision messages go to any two overlapping colliders here, unlike
			// Unity, which needs a Rigidbody on one of them.
			foreach (var b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (self.isTrigger || other.isTrigger)
					Send(b, "OnTriggerEnter", other);
				else
					Send(b, "OnCollisionEnter", new Collision(other.gameObject));
		}

		static void Gui()
		{
			drawn = new List<Drawn>();
			GUI.click = Input.mouseDown ? new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0) : (Vector3?)null;
			// OnGUI runs once per frame here, unlike Unity, which calls it for several GUI events
			// in each frame.
			foreach (var b in Behaviours().OrderBy(b => b.guiDepth)) {
				GUI.depth = 0;
				GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
				if (Send(b, "OnGUI", null))
					b.guiDepth = GUI.depth;
			}
		}

		/// <summary>Calls a message by name whatever its access, as Unity does; false if there is none.</summary>
		internal static bool Send(Component c, string name, object arg)
		{
			var key = (c.GetType(), name);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				for (var t = c.GetType(); m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[key] = m;
			}
			if (m == null || c.destroyed)
				return false;
			try {
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				Write("Error: " + e.InnerException.GetType().Name + " in " + c.GetType().Name + "." + name + ": " + e.InnerException.Message);
			}
			return true;
		}

		internal static GameObject Clone(GameObject original, Dictionary<Object, Object> map)
		{
			var g = new GameObject(original.name) { tag = original.tag, active = original.active };
			g.transform.position = original.transform.position;
			g.transform.rotation = original.transform.rotation;
			map[original] = g;
			map[original.transform] = g.transform;
			foreach (var c in original.components.Where(c => !(c is Transform))) {
				var copy = (Component)c.Copy();
				copy.gameObject = g;
				copy.destroyAt = float.PositiveInfinity;
				var b = copy as MonoBehaviour;
				if (b != null)
					b.started = false;
				g.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in original.transform)
				Clone(child.gameObject, map).transform.parent = g.transform;
			return g;
		}

		/// <summary>Puts a clone at position and rotation, its children kept where they were relative to it.</summary>
		internal static void Place(Transform root, Vector3 position, Quaternion rotation)
		{
			var turn = rotation * Quaternion.Inverse(root.rotation);
			var from = root.position;
			foreach (var t in Descendants(root)) {
				t.position = position + turn * (t.position - from);
				t.rotation = turn * t.rotation;
			}
			root.position = position;
			root.rotation = rotation;
		}

		static IEnumerable<Transform> Descendants(Transform t)
		{
			return t.children.SelectMany(c => new[] { c }.Concat(Descendants(c)));
		}

		/// <summary>A clone's references into the original point at the clone's own objects, as in Unity.</summary>
		internal static void Remap(Dictionary<Object, Object> map)
		{
			foreach (var c in map.Values.OfType<Component>())
				for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						var v = f.GetValue(c) as Object;
						Object mapped;
						if (v != null && map.TryGetValue(v, out mapped))
							f.SetValue(c, mapped);
					}
		}
	}
}
