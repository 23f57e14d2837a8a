// A plain stand-in for the Unity engine: the members that the game calls, and the frame loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
	public float x, y, z;
	public Vector3 (float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
	public static float Distance (Vector3 a, Vector3 b) => new System.Numerics.Vector3 (a.x - b.x, a.y - b.y, a.z - b.z).Length ();
}

public struct Quaternion
{
	public static Quaternion identity;
}

public static class Mathf
{
	public static float Abs (float f) => System.MathF.Abs (f);
	public static float Sign (float f) => f >= 0 ? 1 : -1;
}

public static class Random
{
	public static int Range (int min, int max) => System.Random.Shared.Next (min, max);
	/// <summary>
	/// The result never reaches max, unlike Unity's float Range, which includes max.
	/// </summary>
	public static float Range (float min, float max) => min + System.Random.Shared.NextSingle () * (max - min);
}

public static class Input
{
	public static float Fire1;
	public static Vector3 mousePosition;
	public static float GetAxis (string axisName) => axisName == "Fire1" ? Fire1 : 0;
}

// 800x600 pixels, 60 to a world unit, centred on 0, y upward.
public class Camera
{
	public static Camera main = new Camera ();
	public Vector3 ScreenToWorldPoint (Vector3 p) => new Vector3 ((p.x - 400) / 60, (p.y - 300) / 60, p.z);
}

public static class Application
{
	public static int requestedLevel = -1;
	public static bool quit;
	public static void LoadLevel (int index) => requestedLevel = index;
	public static void Quit () => quit = true;
}

public class Object
{
	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
	{
		GameObject source = ((Component)original).gameObject;
		GameObject copy = (GameObject)source.MemberwiseClone ();
		copy.components = source.components.Select (c => (Component)c.MemberwiseClone ()).ToList ();
		copy.components.ForEach (c => c.gameObject = copy);
		copy.transform.position = position;
		Engine.scene.Add (copy);
		return copy.components[source.components.IndexOf ((Component)original)];
	}

	public static void Destroy (GameObject obj) => obj.destroyed = true;
}

public class GameObject : Object
{
	public string tag = "Untagged";
	public int layer;
	public Transform transform => GetComponent<Transform> ();
	public List<Component> components = new List<Component> ();
	public bool started, destroyed;

	public GameObject () => AddComponent<Transform> ();

	public T AddComponent<T> () where T : Component, new ()
	{
		components.Add (new T { gameObject = this });
		return (T)components.Last ();
	}

	public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
	/// <summary>
	/// A tag that is not defined still gives an empty array here, unlike Unity, which throws.
	/// </summary>
	public static GameObject[] FindGameObjectsWithTag (string tag) => Engine.scene.Where (g => g.tag == tag).ToArray ();
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
}

public class Transform : Component
{
	public Vector3 position;
}

public class MonoBehaviour : Component
{
}

public class Collider2D : Component
{
	public bool enabled = true;
}

public class CircleCollider2D : Collider2D
{
	public float radius = 0.5f;
}

public static class Engine
{
	public static List<GameObject> scene = new List<GameObject> ();

	public static void Frame ()
	{
		GameObject[] objects = scene.ToArray ();
		foreach (GameObject g in objects)
		{
			if (!g.started)
				Send (g, "Start");
			g.started = true;
			Send (g, "Update");
		}
		// Every overlapping pair gets OnTriggerEnter2D on each frame it overlaps, whereas Unity
		// sends it only when contact begins and needs a Rigidbody2D and trigger colliders.
		CircleCollider2D[] colliders = objects.Select (g => g.GetComponent<CircleCollider2D> ()).Where (c => c?.enabled == true).ToArray ();
		foreach (CircleCollider2D a in colliders)
			foreach (CircleCollider2D b in colliders)
				if (a != b && Vector3.Distance (a.transform.position, b.transform.position) < a.radius + b.radius)
					Send (a.gameObject, "OnTriggerEnter2D", b);
		scene.RemoveAll (g => g.destroyed);
	}

	// The scripts' messages are private: found by name.
	static void Send (GameObject g, string message, params object[] args)
	{
		foreach (MonoBehaviour script in g.components.OfType<MonoBehaviour> ().ToArray ())
			script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (script, args);
	}
}
