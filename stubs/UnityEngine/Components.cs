// Stand-in for the Unity engine (UnityEngine), not the engine itself: components that only hold
// the state the scripts set and read. No physics engine, renderer, animation or audio runs here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public AnimationClip clip = new AnimationClip();
		string playing;

		/// <summary>
		/// Any name counts as playing here, even one with no clip; Unity's Play plays nothing and
		/// returns false for an unknown clip.
		/// </summary>
		public void Play(string animation) { playing = animation; }
		public void Stop(string animation) { if (playing == animation) playing = null; }
		public bool IsPlaying(string animation) { return playing == animation; }
	}

	public class AnimationClip : Object { }

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.ContainsKey(name) && bools[name]; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Stays true once set, whereas Unity turns it false when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public class AudioClip : Object { }

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class CharacterController : Collider { }

	public class Collision { }

	public class ParticleSystem : Component
	{
		public float duration;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	// Mass 1: a force applied for one 0.02 s step adds force × 0.02 to the velocity.
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public Vector3 position { get { return transform.position; } }

		public void AddForce(Vector3 force)
		{
			velocity += force * 0.02f;
		}

		// Pushes away from the centre lowered by upwardsModifier, falling off to 0 at the radius.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0f)
		{
			Vector3 away = position - (explosionPosition - Vector3.up * upwardsModifier);
			float strength = explosionForce * Mathf.Max(0f, 1 - Vector3.Distance(position, explosionPosition) / explosionRadius);
			if (away.magnitude > 0)
				AddForce(away / away.magnitude * strength);
		}
	}

	// A plain perspective camera at its transform: vertical field of view 60°, aspect 16:9.
	public class Camera : Behaviour
	{
		static readonly float tanHalfHeight = (float)Math.Tan(Math.PI / 6), aspect = 16f / 9f;

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(0.5f + p.x / (2 * p.z * tanHalfHeight * aspect), 0.5f + p.y / (2 * p.z * tanHalfHeight), p.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Vector3 p = new Vector3((position.x - 0.5f) * 2 * position.z * tanHalfHeight * aspect, (position.y - 0.5f) * 2 * position.z * tanHalfHeight, position.z);
			return transform.position + transform.rotation * p;
		}
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return OverlapSphere(position, radius, -1);
		}

		/// <summary>
		/// Only each object's position is tested against the radius, where Unity tests whether the
		/// collider's volume reaches the sphere.
		/// </summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			List<Collider> found = new List<Collider>();
			foreach (GameObject o in Host.objects)
				if (o.activeInHierarchy && (layerMask & (1 << o.layer)) != 0 && Vector3.Distance(o.transform.position, position) <= radius)
					foreach (Component c in o.components)
						if (c is Collider && ((Collider)c).enabled)
							found.Add((Collider)c);
			return found.ToArray();
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Takes place at the end of the frame, as in Unity.
		public static void LoadLevel(int index)
		{
			Host.load = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL: " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Application quit");
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, float> values = new Dictionary<string, float>();

		/// <summary>
		/// Ints and floats share one map, so GetInt truncates a value saved with SetFloat; Unity
		/// keeps the types apart.
		/// </summary>
		public static int GetInt(string key) { return (int)GetFloat(key); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key) { return values.ContainsKey(key) ? values[key] : 0; }
		public static void SetFloat(string key, float value) { values[key] = value; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
}
