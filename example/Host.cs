using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The engine's part: registers the scenes, loads the menu, runs frames of 1/30 s and takes one
/// command a line: wait S, click NAME, key K, slide NAME V, send NAME METHOD [ARG], screen.
/// </summary>
public static class Host
{
	public const float Step = 1f / 30f;

	public static void Main()
	{
		Host.Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Host.Command(line);
		}
	}

	/// <summary>Loads the scene and runs its first frame.</summary>
	public static void Start(string scene = "UI2")
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Register("UI2", Scenes.BuildMenu);
		Engine.Register("map1", Scenes.BuildPlay);
		Engine.Register("map2", Scenes.BuildPlay);
		Engine.Register("map3", Scenes.BuildPlay);
		Engine.quit = false;
		Engine.Load(scene);
		Engine.Frame(Host.Step);
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.FirstOrDefault())
			{
			case null:
				break;
			case "wait":
				Host.Wait(float.Parse(words[1]));
				break;
			case "click":
				Host.Click(words[1]);
				break;
			case "key":
				Host.Key(Enum.Parse<KeyCode>(words[1]));
				break;
			case "slide":
				Host.Slide(words[1], float.Parse(words[2]));
				break;
			case "send":
				Host.Send(words[1], words[2], words.ElementAtOrDefault(3));
				break;
			case "screen":
				Console.Write(Host.Screen());
				break;
			default:
				throw new FormatException();
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			Console.WriteLine("commands: wait S, click NAME, key K, slide NAME V, send NAME METHOD [ARG], screen");
		}
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Host.Step) && !Engine.quit; i++)
		{
			Engine.Frame(Host.Step);
		}
	}

	/// <summary>Sends OnClick to the active object of that name, as a tap does.</summary>
	public static void Click(string name)
	{
		Host.Input(name, g => g.SendMessage("OnClick"));
	}

	public static void Key(KeyCode key)
	{
		Engine.Frame(Host.Step, () => Engine.Press(key));
	}

	public static void Slide(string name, float value)
	{
		Host.Input(name, g => g.GetComponent<UISlider>().value = value);
	}

	/// <summary>Delivers a message, as an animation event or a weapon's hit does.</summary>
	public static void Send(string name, string method, string arg = null)
	{
		Host.Input(name, g => g.SendMessage(method, arg));
	}

	public static GameObject Find(string name)
	{
		return Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	/// <summary>Input arrives in the next frame, before its Updates.</summary>
	private static void Input(string name, Action<GameObject> action)
	{
		Engine.Frame(Host.Step, delegate
		{
			GameObject g = Host.Find(name);
			if (g == null)
			{
				Console.WriteLine("no active object " + name);
			}
			else
			{
				action(g);
			}
		});
	}

	/// <summary>The scene, the state, timeScale and each active object with its label, sprite or slider value.</summary>
	public static string Screen()
	{
		StringBuilder text = new StringBuilder("scene " + Engine.sceneName + ", state " + GameR.gameState + ", timeScale " + Time.timeScale + "\n");
		foreach (GameObject g in Engine.Objects.Where(g => g.transform.parent == null))
		{
			Host.Print(text, g.transform, 1);
		}
		return text.ToString();
	}

	private static void Print(StringBuilder text, Transform t, int depth)
	{
		if (!t.gameObject.activeSelf)
		{
			return;
		}
		UILabel label = t.GetComponent<UILabel>();
		UISprite sprite = t.GetComponent<UISprite>();
		UISlider slider = t.GetComponent<UISlider>();
		text.Append(new string(' ', 2 * depth)).Append(t.name);
		text.Append(label != null ? " \"" + label.text + "\"" : sprite != null ? " [" + sprite.spriteName + "]" : slider != null ? " = " + slider.value.ToString("0.00") : string.Empty).Append('\n');
		for (int i = 0; i < t.childCount; i++)
		{
			Host.Print(text, t.GetChild(i), depth + 1);
		}
	}
}
