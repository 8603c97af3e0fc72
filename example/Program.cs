// The example's start: loads the title scene, then turns each typed line into clicks, touches,
// UI button presses and frames, and shows what the scene holds.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Setup();
		Load("title");
		string line;
		// Console.ReadLine returns null at end of input, which is the only way the loop ends.
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			// Runs of spaces give no empty words, so a blank line yields zero words and Run
			// returns without doing anything.
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			try
			{
				// A missing argument, a bad number or an unknown command throws here; the message
				// and usage are printed and the next line is read.
				Run(words);
			}
			catch (Exception e)
			{
				Console.WriteLine("  " + e.Message);
				Console.WriteLine("usage: load NAME | click X Y [B] | touch N X Y | press METHOD | wait S | show [NAME] | prefs");
			}
		}
	}

	/// <summary>
	/// Loads the scene at the end of one frame and starts its scripts in the next, as in Unity.
	/// </summary>
	public static void Load(string name)
	{
		Application.LoadLevel(name);
		Engine.Frames(2);
	}

	static float Number(string word)
	{
		// Invariant culture keeps "0.5" parsing with a dot whatever the machine's locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Run(string[] words)
	{
		if (words.Length == 0)
		{
			return;
		}
		switch (words[0])
		{
			case "load":
				Load(words[1]);
				break;
			case "click":
				Engine.Click(Number(words[1]), Number(words[2]), words.Length > 3 ? int.Parse(words[3]) : 0);
				Engine.Frame();
				break;
			case "touch":
				Engine.Touch(int.Parse(words[1]), Number(words[2]), Number(words[3]));
				Engine.Frame();
				break;
			case "press":
				// No frame runs after this, so effects of the called method that wait for a frame
				// show only after a later click, touch or wait.
				GameObject.Find("GameController").SendMessage(words[1]);
				break;
			case "wait":
				// Each frame counts as 0.02 s, so "wait 1.5" runs 75 frames.
				Engine.Frames((int)Math.Round(Number(words[1]) / 0.02f));
				break;
			case "show":
				if (words.Length > 1)
				{
					// Names may hold spaces, so the remaining words are joined back, as in "show
					// Main Camera".
					Show(GameObject.Find(string.Join(" ", words.Skip(1))));
				}
				else
				{
					foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
					{
						Console.WriteLine("  " + Path(go) + " " + go.transform.position);
					}
				}
				break;
			case "prefs":
				foreach (var pref in Engine.Prefs)
				{
					Console.WriteLine("  " + pref.Key + " = " + pref.Value);
				}
				break;
			default:
				throw new FormatException();
		}
	}

	static string Path(GameObject go)
	{
		string path = go.name;
		for (Transform t = go.transform.parent; t != null; t = t.parent)
		{
			path = t.name + "/" + path;
		}
		return path;
	}

	static void Show(GameObject go)
	{
		if (go == null)
		{
			Console.WriteLine("  no active object of that name");
			return;
		}
		Console.WriteLine("  " + Path(go) + " (tag " + go.tag + ")");
		foreach (Component c in go.GetComponents<Component>())
		{
			// Properties declared on Component or UnityEngine.Object are left out, as are
			// indexers, which GetValue cannot read without an index.
			var members = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + " " + Format(f.GetValue(c)))
				.Concat(c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
					.Where(p => p.DeclaringType != typeof(Component) && p.DeclaringType != typeof(UnityEngine.Object) && p.GetIndexParameters().Length == 0)
					.Select(p => p.Name + " " + Format(p.GetValue(c))));
			Console.WriteLine("    " + c.GetType().Name + ": " + string.Join(", ", members));
		}
	}

	static string Format(object value)
	{
		if (value is Quaternion q)
		{
			return "euler " + q.eulerAngles;
		}
		if (value is Material m)
		{
			return "Material " + m.name + " " + m.color;
		}
		if (value is UnityEngine.Object o)
		{
			// Unity's bool test on an Object is also false for a destroyed object, which prints as
			// "null".
			return o ? o.name : "null";
		}
		// A string is enumerable as characters, so it is excluded here to print as text rather
		// than as a list.
		if (value is IEnumerable items && !(value is string))
		{
			return "[" + string.Join(", ", items.Cast<object>().Select(Format)) + "]";
		}
		return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
