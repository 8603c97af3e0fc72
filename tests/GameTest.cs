using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example's scenes through the engine stand-in, with PlayerPrefs and the log fresh for
/// each test.
/// </summary>
public abstract class GameTest
{
	protected readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		Scenes.Setup();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Console.SetOut(log);
	}

	/// <summary>
	/// Loads the scene and runs its first frame, so every script has started.
	/// </summary>
	protected static void Load(string name)
	{
		Program.Load(name);
	}

	protected static void Wait(float seconds)
	{
		Engine.Frames((int)Math.Round(seconds / 0.02f));
	}

	protected static void Click(float x, float y, int button = 0)
	{
		Engine.Click(x, y, button);
		Engine.Frame();
	}

	protected static void Touch(int fingers, float x, float y)
	{
		Engine.Touch(fingers, x, y);
		Engine.Frame();
	}

	protected static void Press(string method)
	{
		GameObject.Find("GameController").SendMessage(method);
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static GameObject Satellite
	{
		get { return Find("planet(Clone)"); }
	}

	protected static windowManager Windows
	{
		get { return Get<windowManager>("GameController"); }
	}

	protected static void AssertNear(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
	{
		Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + ", got " + actual);
	}
}
