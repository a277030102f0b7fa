// Stand-in for the Unity engine's player loop, not the engine itself: the host runs the scripts'
// frames through this class, makes each scene's objects in LoadScene and fills blank fields as a
// scene file would.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		const float step = 0.02f;
		const double late = 1e-6;

		// Makes the objects of the scene with this index once a level load has taken place.
		public static Action<int> LoadScene;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Repeat> invokes = new List<Repeat>();
		internal static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static double time;
		internal static int frame;
		internal static int? load;

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Ceiling(seconds / step - 0.001); i++)
				Frame();
		}

		public static void Press(KeyCode key)
		{
			Input.down.Add(key);
		}

		// Gives each public GameObject or component field that is still null a new blank object
		// named after the field, and each such array 4 of them.
		public static T Fill<T>(T behaviour) where T : MonoBehaviour
		{
			foreach (FieldInfo f in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
				if (f.GetValue(behaviour) != null || (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)))
					continue;
				if (!f.FieldType.IsArray)
				{
					f.SetValue(behaviour, Blank(type, f.Name));
					continue;
				}
				Array blanks = Array.CreateInstance(type, 4);
				for (int i = 0; i < blanks.Length; i++)
					blanks.SetValue(Blank(type, f.Name + i), i);
				f.SetValue(behaviour, blanks);
			}
			return behaviour;
		}

		static object Blank(Type type, string name)
		{
			GameObject o = new GameObject(name);
			if (type == typeof(GameObject))
				return o;
			return type == typeof(Transform) ? o.transform : o.AddComponent(type);
		}

		public static void Reset()
		{
			Clear();
			time = 0;
			frame = 0;
			load = null;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Time.timeSinceLevelLoad = 0;
			AudioListener.pause = false;
			Application.loadedLevel = 0;
			PlayerPrefs.values.Clear();
			Input.down.Clear();
			LoadScene = null;
		}

		static void Clear()
		{
			foreach (GameObject o in objects.ToArray())
				Kill(o);
			routines.Clear();
			invokes.Clear();
			destroys.Clear();
		}

		static bool Live(MonoBehaviour b)
		{
			return !b.destroyed && b.gameObject.activeInHierarchy;
		}

		static bool Runs(MonoBehaviour b)
		{
			return Live(b) && b.enabled && b.started;
		}

		/// <summary>
		/// Awake and OnEnable wait for the next frame here, where Unity calls them inside
		/// AddComponent. FixedUpdate runs once per frame at any time scale above 0, where Unity
		/// spaces it by scaled fixed time.
		/// </summary>
		static void Frame()
		{
			frame++;
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;

			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
				foreach (Component c in o.components)
					if (c is MonoBehaviour)
						all.Add((MonoBehaviour)c);
			foreach (MonoBehaviour b in all)
				if (Live(b) && !b.awoken)
				{
					b.awoken = true;
					b.Call("Awake");
				}
			foreach (MonoBehaviour b in all)
			{
				bool on = Live(b) && b.enabled;
				if (on && !b.wasEnabled)
					b.Call("OnEnable");
				b.wasEnabled = on;
			}
			foreach (MonoBehaviour b in all)
				if (Live(b) && b.enabled && !b.started)
				{
					b.started = true;
					b.Call("Start");
				}
			if (Time.timeScale > 0)
				foreach (MonoBehaviour b in all)
					if (Runs(b))
						b.Call("FixedUpdate");
			foreach (MonoBehaviour b in all)
				if (Runs(b))
					b.Call("Update");

			foreach (Routine r in routines.ToArray())
			{
				if (!r.stopped && !Live(r.owner))
					r.stopped = true;
				if (!r.stopped && frame >= r.frame && time + late >= r.until)
					r.Step();
			}
			routines.RemoveAll(r => r.stopped);

			foreach (Repeat i in invokes.ToArray())
			{
				if (!Live(i.owner))
					invokes.Remove(i);
				for (; invokes.Contains(i) && time + late >= i.next; i.next += i.rate)
					i.owner.Call(i.name);
			}

			foreach (KeyValuePair<Object, double> d in destroys.ToArray())
				if (time + late >= d.Value)
				{
					destroys.Remove(d);
					Kill(d.Key);
				}

			if (load != null)
			{
				int level = load.Value;
				load = null;
				Clear();
				Application.loadedLevel = level;
				Time.timeSinceLevelLoad = 0;
				Console.WriteLine("Loading scene " + level);
				if (LoadScene != null)
					LoadScene(level);
			}
			Input.down.Clear();
		}

		/// <summary>
		/// No OnDisable or OnDestroy is called on a destroyed script, though Unity calls both.
		/// </summary>
		static void Kill(Object obj)
		{
			GameObject o = obj as GameObject;
			if (obj.destroyed)
				return;
			if ((object)o == null)
			{
				Component c = (Component)obj;
				if (c.gameObject != null)
					c.gameObject.components.Remove(c);
				obj.destroyed = true;
				return;
			}
			foreach (Transform child in o.transform.children.ToArray())
				Kill(child.gameObject);
			if (o.transform.parent != null)
				o.transform.parent.children.Remove(o.transform);
			foreach (Component c in o.components)
				c.destroyed = true;
			o.destroyed = true;
			objects.Remove(o);
		}
	}
}
