// Stand-in for the Unity engine (UnityEngine), not the engine itself: Object, GameObject,
// Component, Behaviour and MonoBehaviour hold the state that the scripts set and read, and Host
// runs their frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (obj != null)
				Host.destroys.Add(new KeyValuePair<Object, double>(obj, Host.time + t));
		}

		/// <summary>
		/// Copies only the object's own components, shallowly. Child objects are not copied, and
		/// the copies' fields still point at the original's objects, whereas Unity clones the whole
		/// hierarchy and remaps references inside it.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.SetActive(source.activeSelf);
			for (int i = 1; i < source.components.Count; i++)
			{
				Component clone = source.components[i].Copy();
				clone.go = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is GameObject ? copy as T : copy.components[source.components.IndexOf((Component)(Object)original)] as T;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		bool active = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Host.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// A message that no script receives is dropped silently; by default Unity logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			if (activeInHierarchy)
				foreach (Component c in components.ToArray())
					if (c is MonoBehaviour)
						((MonoBehaviour)c).Call(methodName, value);
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } }

		public T GetComponent<T>() where T : Component
		{
			return go.GetComponent<T>();
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, wasEnabled;

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = copy.wasEnabled = false;
			return copy;
		}

		// Calls a method of the script by name at any access level, as the engine does.
		internal object Call(string methodName, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			try
			{
				return method.Invoke(this, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				// The script's exception escapes to the caller of Host.Run, while Unity logs it
				// and carries on with the frame.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		public void StartCoroutine(string methodName)
		{
			Begin((IEnumerator)Call(methodName), methodName);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Begin(routine, null);
		}

		void Begin(IEnumerator routine, string name)
		{
			Routine r = new Routine { owner = this, routine = routine, name = name };
			Host.routines.Add(r);
			r.Step();
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Routine r in Host.routines)
				if (r.owner == this && r.name == methodName)
					r.stopped = true;
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Repeat { owner = this, name = methodName, next = Host.time + time, rate = repeatRate });
		}

		public void CancelInvoke()
		{
			Host.invokes.RemoveAll(i => i.owner == this);
		}

		public void CancelInvoke(string methodName)
		{
			Host.invokes.RemoveAll(i => i.owner == this && i.name == methodName);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// A running coroutine: it resumes once its frame has come and its scaled wait is over.
	class Routine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal bool stopped;
		internal double until;
		internal int frame;

		internal void Step()
		{
			if (!routine.MoveNext())
			{
				stopped = true;
				return;
			}
			// Any yield other than WaitForSeconds waits one frame, so a yielded coroutine is not
			// waited for as in Unity.
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			until = Host.time + (wait == null ? 0 : wait.seconds);
			frame = Host.frame + 1;
		}
	}

	class Repeat
	{
		internal MonoBehaviour owner;
		internal string name;
		internal double next;
		internal float rate;
	}
}
