// Stand-in for the Unity engine, which can't run here: the members that the game's scripts call and
// the few that a host needs to build a scene, run frames and pass events. No rendering and no physics
// simulation: bodies only keep the velocities that forces give them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// A destroyed object compares equal to null, as in Unity.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			return Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		private static bool Alive(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		/// <summary>
		/// Puts an active copy in the scene, with new components of the same types and their public
		/// fields copied; a field that points at a part of the original points at the copy's own part.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component part in original.components.Skip(1))
			{
				copy.AddComponent(part.GetType());
			}
			for (int i = 1; i < original.components.Count; i++)
			{
				foreach (FieldInfo field in original.components[i].GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					object value = field.GetValue(original.components[i]);
					if (value is Component own && own.gameObject == original)
					{
						value = copy.components[original.components.IndexOf(own)];
					}
					field.SetValue(copy.components[i], value);
				}
			}
			return copy;
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			Engine.destroys.Add(obj);
		}

		public static void Destroy(GameObject obj, float t)
		{
			Engine.timedDestroys.Add((obj, Engine.time + t));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public readonly Transform transform;

		/// <summary>
		/// The transform first, then the other components in the order they were added.
		/// </summary>
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.scene.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		/// <summary>
		/// An object whose parent is inactive is inactive too: it gets no frame and no message.
		/// </summary>
		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public Component AddComponent(Type componentType)
		{
			Component part = (Component)Activator.CreateInstance(componentType);
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		/// <summary>
		/// Calls the method of that name on each behaviour of this active object that has it.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (activeInHierarchy)
			{
				foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
				{
					behaviour.Call(methodName, value);
				}
			}
		}

		/// <summary>
		/// The first active object of the scene with that name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.scene.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		private readonly List<Repeat> repeats = new List<Repeat>();

		private class Repeat
		{
			internal string method;

			internal double next;

			internal float rate;
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			repeats.Add(new Repeat { method = methodName, next = Engine.time + time, rate = repeatRate });
		}

		internal void RunDueInvokes()
		{
			foreach (Repeat repeat in repeats)
			{
				for (; repeat.next <= Engine.time + Engine.tolerance; repeat.next += repeat.rate)
				{
					Call(repeat.method);
				}
			}
		}

		/// <summary>
		/// Calls this behaviour's method of that name, if it has one, as Unity's messages do.
		/// </summary>
		internal void Call(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null)
			{
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		public Transform parent;

		/// <summary>
		/// Setting it turns the transform about z so that up points that way.
		/// </summary>
		public Vector3 up
		{
			get { return rotation * Vector3.up; }
			set { rotation = Quaternion.Euler(0, 0, (float)(Math.Atan2(-value.x, value.y) * 180 / Math.PI)); }
		}
	}

	/// <summary>
	/// Forces change the velocities as on a body of mass 1; nothing moves the body.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		public float angularVelocity;

		public float drag;

		public void AddForce(Vector2 force)
		{
			velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
		}

		public void AddTorque(float torque)
		{
			angularVelocity += torque;
		}
	}

	public class Collider2D : Component
	{
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return $"({x:F2}, {y:F2})";
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static bool operator ==(Vector3 a, Vector3 b)
		{
			return a.x == b.x && a.y == b.y && a.z == b.z;
		}

		public static bool operator !=(Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Vector3 v && this == v;
		}

		public override int GetHashCode()
		{
			return (x, y, z).GetHashCode();
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public override string ToString()
		{
			return $"({x:F2}, {y:F2}, {z:F2})";
		}
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(0, 0, 0, 1); }
		}

		/// <summary>
		/// A turn of z degrees about z, the only axis a 2D game turns about; x and y are left out.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			double half = z * Math.PI / 360;
			return new Quaternion(0, 0, (float)Math.Sin(half), (float)Math.Cos(half));
		}

		/// <summary>
		/// The turn about z in degrees, from 0 up to 360, as Euler took it.
		/// </summary>
		public Vector3 eulerAngles
		{
			get { return new Vector3(0, 0, (float)((Math.Atan2(z, w) * 360 / Math.PI + 360) % 360)); }
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float tx = 2 * (q.y * v.z - q.z * v.y);
			float ty = 2 * (q.z * v.x - q.x * v.z);
			float tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(
				v.x + q.w * tx + q.y * tz - q.z * ty,
				v.y + q.w * ty + q.z * tx - q.x * tz,
				v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	/// <summary>
	/// A class, not a static one, because the scripts hold fields of its type.
	/// </summary>
	public class Random
	{
		private static readonly System.Random source = new System.Random();

		/// <summary>
		/// Leaves out max; gives min when the two are equal.
		/// </summary>
		public static int Range(int min, int max)
		{
			return min + (int)((max - min) * source.NextDouble());
		}

		/// <summary>
		/// Keeps max.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * source.Next(0x1000001) / 0x1000000f;
		}
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class GUI
	{
		/// <summary>
		/// The labels drawn in this frame, for the host to read.
		/// </summary>
		public static readonly List<(Rect position, string text)> labels = new List<(Rect position, string text)>();

		public static void Label(Rect position, string text)
		{
			labels.Add((position, text));
		}
	}

	/// <summary>
	/// The host's side of the engine: the scene's objects and the frames that Unity would run.
	/// </summary>
	public static class Engine
	{
		public const float frameLength = 0.02f;

		/// <summary>
		/// How far a due time may lie past the frame's time, for the rounding of sums of seconds.
		/// </summary>
		internal const double tolerance = 1e-4;

		public static double time;

		/// <summary>
		/// Every object of the scene; prefabs stand outside it.
		/// </summary>
		public static readonly List<GameObject> scene = new List<GameObject>();

		internal static readonly List<GameObject> destroys = new List<GameObject>();

		internal static readonly List<(GameObject obj, double due)> timedDestroys = new List<(GameObject obj, double due)>();

		/// <summary>
		/// Start once on each new active behaviour, then Update, the due InvokeRepeating calls and
		/// timed destroys, OnGUI, then the frame's destroys.
		/// </summary>
		public static void Frame()
		{
			time += frameLength;
			foreach (MonoBehaviour behaviour in ActiveBehaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (MonoBehaviour behaviour in ActiveBehaviours().Where(b => b.started))
			{
				behaviour.Call("Update");
			}
			foreach (MonoBehaviour behaviour in ActiveBehaviours())
			{
				behaviour.RunDueInvokes();
			}
			destroys.AddRange(timedDestroys.Where(d => d.due <= time + tolerance).Select(d => d.obj));
			timedDestroys.RemoveAll(d => d.due <= time + tolerance);
			GUI.labels.Clear();
			foreach (MonoBehaviour behaviour in ActiveBehaviours().Where(b => b.started))
			{
				behaviour.Call("OnGUI");
			}
			foreach (GameObject obj in destroys.ToArray())
			{
				Kill(obj);
			}
			destroys.Clear();
		}

		/// <summary>
		/// Taken from the scene as it stands, each object checked as it comes, so one deactivated
		/// earlier in the pass is passed over and one added during it waits for the next pass.
		/// </summary>
		private static IEnumerable<MonoBehaviour> ActiveBehaviours()
		{
			return scene.ToArray().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>());
		}

		internal static void Kill(GameObject obj)
		{
			if (scene.Remove(obj))
			{
				obj.destroyed = true;
				foreach (Component part in obj.components)
				{
					part.destroyed = true;
				}
				foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour>())
				{
					behaviour.Call("OnDestroy");
				}
			}
		}
	}
}

namespace UnityEngine.Events
{
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// The host's code for each scene, by build index.
		/// </summary>
		public static Action[] sceneBuilders = { };

		/// <summary>
		/// Destroys every object, their OnDestroy running, and builds the scene anew.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			foreach (GameObject obj in Engine.scene.ToArray())
			{
				Engine.Kill(obj);
			}
			sceneBuilders[sceneBuildIndex]();
		}
	}
}
