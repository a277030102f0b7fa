using System;
using System.IO;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;

// Starts each test on an empty engine and builds objects as a scene file would.
public abstract class Scene
{
	protected Scene()
	{
		Host.Reset();
		MainmenuScript.LionVsTigerINT = 0;
		BasicAI2.counter = EnmyLife.Counter = Genral.Enemycounter = 0;
		BasicAI2.deathbool = NewShoot.chalao = TankShooting.whengameover = false;
	}

	protected static T Make<T>(GameObject on = null) where T : MonoBehaviour
	{
		return Host.Fill((on ?? new GameObject(typeof(T).Name)).AddComponent<T>());
	}

	// Sends a trigger from a new object with this tag, as the physics engine would.
	protected static GameObject Hit(Component target, string tag, string message = "OnTriggerEnter")
	{
		GameObject other = new GameObject(tag);
		other.tag = tag;
		target.gameObject.SendMessage(message, other.AddComponent<BoxCollider>());
		return other;
	}

	// Runs until just before the load is due, then just past it.
	protected static void LoadsAfter(float seconds, int scene)
	{
		Host.Run(seconds - 0.02f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.04f);
		Assert.Equal(scene, Application.loadedLevel);
	}

	protected static int Children(Transform parent)
	{
		int count = 0;
		try
		{
			for (; ; count++)
				parent.GetChild(count);
		}
		catch (ArgumentOutOfRangeException)
		{
			return count;
		}
	}

	protected static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}
}
