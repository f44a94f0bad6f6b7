// Stand-in for the Unity engine: the members these scripts call, and a frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum RuntimePlatform { WindowsPlayer, Android }
public enum KeyCode { None, Escape }

public struct Vector3
{
	public float x, y, z;

	public Vector3 (float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}

public struct Quaternion
{
	public float x, y, z, w;
}

public struct RaycastHit
{
}

public class Component
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;

	public T GetComponent<T> () => gameObject.GetComponent<T> ();

	internal void Call (string name, params object[] args)
	{
		GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, args);
	}
}

public class MonoBehaviour : Component
{
	internal bool started;

	public void Invoke (string name, float seconds)
	{
		Application.invokes.Add ((Time.time + seconds, () => Call (name)));
	}
}

public class Transform : Component
{
	public Vector3 localEulerAngles;
	public Quaternion localRotation;
}

public class Rigidbody : Component
{
	public bool isKinematic;
	public Vector3 centerOfMass;
}

public class Collider : Component
{
}

public class WheelCollider : Collider
{
	public float motorTorque;
}

public class AudioClip
{
	public string name;
}

public class AudioSource : Component
{
	public void PlayOneShot (AudioClip clip) => Console.WriteLine ("sound: " + clip.name);
}

public class GameObject
{
	internal static List<GameObject> scene = new ();
	internal List<Component> components = new ();
	public string name, tag;
	public bool activeSelf = true;
	public Transform transform;

	public GameObject (string name, string tag = "Untagged")
	{
		(this.name, this.tag) = (name, tag);
		scene.Add (this);
		transform = AddComponent<Transform> ();
	}

	public void SetActive (bool value) => activeSelf = value;

	public T AddComponent<T> () where T : Component, new ()
	{
		var component = new T { gameObject = this };
		components.Add (component);
		return component;
	}

	public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

	public static GameObject Find (string name) => scene.Find (o => o.activeSelf && o.name == name);
	/// <summary>
	/// An undefined tag gives null in this stub, unlike Unity, which throws.
	/// </summary>
	public static GameObject FindWithTag (string tag) => scene.Find (o => o.activeSelf && o.tag == tag);

	public void SendMessage (string name, object value) => components.ForEach (component => component.Call (name, value));
}

public static class Application
{
	public static RuntimePlatform platform;
	public static int loadedLevel;
	internal static List<(float at, Action run)> invokes = new ();

	public static void LoadLevel (int index)
	{
		GameObject.scene.Clear ();
		invokes.Clear ();
		loadedLevel = index;
	}

	public static void RunFrames (int count = 1)
	{
		for (int frame = 0; frame < count; frame++) {
			foreach (var behaviour in GameObject.scene.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ()) {
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
				behaviour.Call ("Update");
			}
			// Every frame adds exactly 1/60 s in this stub, unlike Unity, where frame time varies.
			Time.time += 1f / 60;
			foreach (var due in invokes.Where (i => i.at <= Time.time).ToList ()) {
				invokes.Remove (due);
				due.run ();
			}
			// This stub holds a single pressed key, unlike Unity's per-key input state; clearing
			// it keeps GetKeyDown true for one frame, as in Unity.
			Input.keyDown = KeyCode.None;
		}
	}
}

public static class Time
{
	public static float time;
}

public static class Screen
{
	/// <summary>
	/// Settable fields in this stub, while Unity's Screen.width and Screen.height are read-only.
	/// </summary>
	public static int width, height;
}

public static class Input
{
	public static KeyCode keyDown;
	public static bool GetKeyDown (KeyCode key) => key == keyDown;
}

public static class PlayerPrefs
{
	static Dictionary<string, int> ints = new ();

	public static void SetInt (string key, int value) => ints[key] = value;
	public static int GetInt (string key) => ints.GetValueOrDefault (key);
}

public static class Mathf
{
	public static float Clamp (float value, float min, float max) => Math.Clamp (value, min, max);
	public static bool Approximately (float a, float b) => Math.Abs (a - b) < Math.Max (1e-6f * Math.Max (Math.Abs (a), Math.Abs (b)), 1e-44f);
}
