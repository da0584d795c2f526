// Stand-in for the Unity engine: time, input, screen, resources, log, levels, a physics with no
// collision detection (host/ reports the ball's contacts), cameras, renderers and audio that prints
// what it plays.
using System;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float timeScale = 1;
		/// <summary>
		/// Every frame lasts a fixed 0.02 seconds of scaled time, so fifty frames make one second
		/// at timeScale 1. Unity's deltaTime varies with the real frame rate.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Input
	{
		internal static bool down;
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			Object o;
			return Engine.resources.TryGetValue(path, out o) ? o : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static string persistentDataPath;
		/// <summary>The level is loaded at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
	}

	public enum ForceMode { Force, Impulse }

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class HideInInspector : Attribute { }
	public class ExecuteInEditMode : Attribute { }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity, centerOfMass;
		public float mass = 1;
		public bool useGravity = true, isKinematic;
		public Vector3 position { get { return transform.position; } }
		public void MovePosition(Vector3 p) { transform.position = p; }
		public void MoveRotation(Quaternion q) { transform.rotation = q; }
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { velocity += Change(force, mode); }
		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { angularVelocity += Change(torque, mode); }
		Vector3 Change(Vector3 f, ForceMode mode) { return f / mass * (mode == ForceMode.Impulse ? 1 : Time.deltaTime); }

		/// <summary>A body that is not kinematic moves by its velocity and falls while useGravity is on.</summary>
		internal void Step(float dt)
		{
			if (isKinematic) return;
			if (useGravity) velocity += new Vector3(0, -9.81f, 0) * dt;
			transform.position += velocity * dt;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Vector3 center;
		internal virtual Vector3 Box { get { return Vector3.one; } }

		/// <summary>Where the ray enters this collider's box in the world, if it does.</summary>
		internal bool Raycast(Vector3 origin, Vector3 direction, out float distance)
		{
			// Every shape is tested as a box aligned with the world axes, sized from Box and the
			// lossy scale, with rotation ignored. Unity tests exact spheres, capsules and rotated
			// boxes.
			Vector3 c = transform.TransformPoint(center), half = Vector3.Scale(Box, transform.lossyScale) / 2;
			float near = 0, far = float.MaxValue;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float[] lo = { c.x - Math.Abs(half.x), c.y - Math.Abs(half.y), c.z - Math.Abs(half.z) }, hi = { c.x + Math.Abs(half.x), c.y + Math.Abs(half.y), c.z + Math.Abs(half.z) };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) { distance = 0; return false; } continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			// A ray that starts inside the box hits it at distance 0, whereas Unity's raycast does
			// not report colliders that contain the origin.
			distance = near;
			return near <= far;
		}
	}
	public class BoxCollider : Collider { public Vector3 size = Vector3.one; internal override Vector3 Box { get { return size; } } }
	public class SphereCollider : Collider { public float radius = 0.5f; internal override Vector3 Box { get { return Vector3.one * radius * 2; } } }
	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f, height = 2;
		internal override Vector3 Box { get { return new Vector3(radius * 2, height, radius * 2); } }
	}

	public struct ContactPoint { public Vector3 normal; }

	public class Collision
	{
		public Collision(Collider other, Vector3 normal) { collider = other; contacts = new[] { new ContactPoint { normal = normal } }; }
		public Collider collider { get; private set; }
		public ContactPoint[] contacts { get; private set; }
		public Transform transform { get { return collider.transform; } }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;

		/// <summary>The nearest enabled collider on the ray within the distance and the layer mask.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask = DefaultRaycastLayers)
		{
			hit = new RaycastHit { distance = maxDistance };
			foreach (Collider c in Engine.Live<Collider>().Where(c => c.enabled && (layerMask & 1 << c.gameObject.layer) != 0))
			{
				float d;
				if (c.Raycast(origin, direction.normalized, out d) && d <= hit.distance) hit = new RaycastHit { collider = c, distance = d };
			}
			return hit.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		float TanHalf { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 local = new Vector3((p.x / Screen.width * 2 - 1) * TanHalf * Aspect, (p.y / Screen.height * 2 - 1) * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3((l.x / l.z / TanHalf / Aspect + 1) / 2 * Screen.width, (l.y / l.z / TanHalf + 1) / 2 * Screen.height, l.z);
		}
	}

	public class Light : Behaviour { }
	public class Material : Object { public Color color; }
	public class AudioClip : Object { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}
	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;
		public void Play() { isPlaying = true; Debug.Log(name + " plays " + clip); }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip shot) { Debug.Log(name + " plays " + shot); }
	}
}
