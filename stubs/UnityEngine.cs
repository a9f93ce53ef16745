// Stands in for the Unity engine: what src/ and example/ call, with no rendering, sound or real physics.
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class Object {
	/// <summary>
	/// Truth is only a null test here, while Unity also reads a destroyed object as false.
	/// </summary>
	public static implicit operator bool(Object o) => o is not null;
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		var from = ((Component)original).gameObject;
		var copy = new GameObject { tag = from.tag };
		copy.components = from.components.Select(c => (Component)c.MemberwiseClone()).ToList();
		copy.components.ForEach(c => c.gameObject = copy);
		copy.transform.position = position;
		return copy.transform;
	}
}
public class GameObject : Object {
	public static List<GameObject> scene = new();
	public string tag;
	public bool activeSelf = true;
	internal List<Component> components = new();
	public GameObject() { scene.Add(this); AddComponent<Transform>(); }
	public Transform transform => (Transform)components[0];
	/// <summary>
	/// A tag that is not defined gives null here, and inactive objects are found too, unlike Unity,
	/// which throws for the one and skips the other.
	/// </summary>
	public static GameObject FindWithTag(string tag) => scene.Find(o => o.tag == tag);
	public void SetActive(bool value) => activeSelf = value;
	public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public T[] GetComponents<T>() => components.OfType<T>().ToArray();
}
public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public T[] GetComponents<T>() => gameObject.GetComponents<T>();
}
public class MonoBehaviour : Component {
	bool started;
	public static void Frame(float deltaTime) {
		Time.time += Time.deltaTime = deltaTime;
		foreach (var b in GameObject.scene.ToArray().Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>())) {
			if (!b.started) b.Send("Start");
			b.started = true;
			b.Send("Update");
		}
		Input.last = Input.held;
	}
	void Send(string name) => GetType().GetMethod(name, Instance | Public | NonPublic)?.Invoke(this, null);
}
public class Transform : Component {
	public Vector3 position, eulerAngles;
	public void Rotate(Vector3 angles) => eulerAngles += angles;
	public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
	public Vector3 TransformDirection(Vector3 d) {
		float a = eulerAngles.y * MathF.PI / 180, s = MathF.Sin(a), c = MathF.Cos(a);
		return new Vector3(d.x * c + d.z * s, d.y, d.z * c - d.x * s);
	}
}
public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static readonly Vector3 forward = new(0, 0, 1), up = new(0, 1, 0);
	public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}
public struct Quaternion { public static Quaternion identity; }
public struct RaycastHit { public Collider collider; }
public static class Physics {
	/// <summary>
	/// Each collider counts as a sphere of radius 1 at its object's position, whatever its shape,
	/// unlike Unity, which tests the collider's real shape.
	/// </summary>
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) {
		hit = new();
		foreach (var c in GameObject.scene.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider>()).Where(c => c)) {
			var d = c.transform.position + origin * -1;
			float along = Vector3.Dot(d, direction);
			var off = d + direction * -along;
			if (along > 0 && along <= maxDistance && Vector3.Dot(off, off) <= 1) {
				maxDistance = along;
				hit.collider = c;
			}
		}
		return hit.collider;
	}
}
public class Collider : Component {}
public class Rigidbody : Component {
	public Vector3 velocity;
	public bool useGravity;
	public RigidbodyConstraints constraints;
	/// <summary>
	/// The force goes straight into velocity, unlike Unity's default mode, which scales it by mass
	/// and time step.
	/// </summary>
	public void AddForce(Vector3 force) => velocity += force;
}
public enum RigidbodyConstraints { None }
public class AudioSource : Component {
	public bool isPlaying;
	public void Play() => isPlaying = true;
}
public static class Time { public static float deltaTime, time; }
public static class Screen { public static bool showCursor, lockCursor; }
public static class Input {
	public static string held = "", last = "";
	public static bool GetKey(string name) => held == name;
	public static bool GetKeyDown(string name) => GetKey(name) && last != name;
	public static bool GetMouseButton(int button) => GetKey("mouse " + button);
}
public static class Application {
	public static Action[] scenes;
	public static int loadedLevel;
	public static bool hasQuit;
	public static void LoadLevel(int index) { loadedLevel = index; GameObject.scene.Clear(); scenes[index](); }
	public static void Quit() => hasQuit = true;
}
public static class Random {
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	public static float value => System.Random.Shared.NextSingle();
}
public class MovieTexture : Object {
	float end = -1;
	public void Play() => end = Time.time + 3;
	public bool isPlaying => Time.time <= end;
}
