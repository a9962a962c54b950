// Stand-in for UnityEngine's physics and camera (Rigidbody, Collider, Collision, Physics, Ray,
// RaycastHit, Camera, Screen): gravity and impulses, sphere colliders, orthographic rays.
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Impulse }

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity, angularVelocity;

		public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force / mass; }

		public void AddTorque(Vector3 torque) { angularVelocity = angularVelocity + torque * Engine.step / mass; }
	}

	/// <summary>A sphere round its object.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class Collision
	{
		public readonly GameObject gameObject;

		internal Collision(GameObject other) { gameObject = other; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (var c in Engine.Live<Collider>()) {
				var oc = ray.origin - c.transform.position;
				float b = Vector3.Dot(oc, ray.direction);
				float disc = b * b - Vector3.Dot(oc, oc) + c.radius * c.radius;
				if (disc < 0) continue;
				float t = -b - (float)System.Math.Sqrt(disc);
				// Unlike Unity, which skips a collider whose sphere the ray starts inside, this
				// stub hits it at the far side.
				if (t < 0) t = -b + (float)System.Math.Sqrt(disc);
				if (t < 0 || t >= nearest) continue;
				nearest = t;
				hitInfo.point = ray.origin + ray.direction * t;
				hitInfo.collider = c;
			}
			return hitInfo.collider != null;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 800 in this stub, where Unity reports the real window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
	}

	/// <summary>An orthographic camera: orthographicSize is half the screen's height in world units.</summary>
	public class Camera : Component
	{
		public float orthographicSize = 5;

		/// <summary>
		/// Gives the first live camera, tagged or not, while Unity's Camera.main needs the
		/// MainCamera tag.
		/// </summary>
		public static Camera main { get { return Engine.Live<Camera>().FirstOrDefault(); } }

		float pixel { get { return orthographicSize * 2 / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			var t = transform;
			var origin = t.position + t.right * ((position.x - Screen.width / 2f) * pixel)
				+ t.up * ((position.y - Screen.height / 2f) * pixel);
			return new Ray(origin, t.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var d = position - transform.position;
			return new Vector3(Screen.width / 2f + Vector3.Dot(d, transform.right) / pixel,
				Screen.height / 2f + Vector3.Dot(d, transform.up) / pixel, Vector3.Dot(d, transform.forward));
		}
	}
}
