// the start: builds a level, runs one frame, then runs the commands read from standard input, one a line
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Entry point: it registers the levels, loads the level named by the first argument (PuppetEdit if
/// none is given) and then hands each input line to a Shell.
/// </summary>
public class Program
{
	public static void Main(string[] args)
	{
		Levels.Register();
		Host.LoadLevel(args.Length > 0 ? args[0] : "PuppetEdit");
		// This first frame runs Start on the new level's scripts before any command is read.
		Host.Frame();
		Shell shell = new Shell(Console.Out);
		string line;
		// ReadLine gives null at the end of input, which ends the program.
		while((line = Console.ReadLine()) != null)
		{
			shell.Run(line);
		}
	}
}

/// <summary>
/// Reads one text command per line, drives Host with input and frames, and writes any result or
/// complaint to the given writer.
/// </summary>
public class Shell
{
	TextWriter output;

	public Shell(TextWriter output)
	{
		this.output = output;
	}

	public void Run(string line)
	{
		line = line.Trim();
		// Blank lines and lines starting with '#' are skipped.
		if(line == "" || line.StartsWith("#"))
		{
			return;
		}
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// rest is everything after the command word, with its inner spaces kept, so "click Main
		// Camera" gives the name "Main Camera".
		string rest = line.Substring(words[0].Length).Trim();
		try
		{
			switch(words[0])
			{
				case "frames":
					// "frames 0" or a negative count runs no frame.
					for(int i = int.Parse(words[1]); i > 0; i--)
					{
						Host.Frame();
					}
					break;
				case "click":
					// OnMouseDown comes at once, the next frame sees the press, Release sends
					// OnMouseUp, and the frame after that sees the release.
					if(!Host.Press(rest))
					{
						output.WriteLine("no active object " + rest);
						break;
					}
					Host.Frame();
					Host.Release();
					Host.Frame();
					break;
				case "gui":
					// x and y are GUI pixels from the top left; the first button drawn over that
					// point takes the click.
					Host.Click(float.Parse(words[1]), float.Parse(words[2]));
					Host.Frame();
					break;
				case "type":
					Host.Type(rest);
					Host.Frame();
					break;
				case "drag":
					// The last two words are the target point and the words between are the name,
					// so "drag Left Hand 1 2" drags "Left Hand" to (1, 2); with fewer than three
					// words, Join throws an ArgumentException and the line is reported as
					// unreadable.
					Drag(string.Join(" ", words, 1, words.Length - 3), float.Parse(words[words.Length - 2]), float.Parse(words[words.Length - 1]));
					break;
				case "level":
					// LoadLevel only queues the level, so this frame builds it at its end.
					Application.LoadLevel(rest);
					Host.Frame();
					break;
				case "show":
					Show();
					break;
				case "inspect":
					Inspect(rest);
					break;
				default:
					output.WriteLine("unknown command " + words[0]);
					break;
			}
		}
		catch(Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			output.WriteLine("cannot read " + line);
		}
	}

	//a finger (the mouse on Windows) presses where the GUICamera sees the object, moves a small step a frame, then lifts
	void Drag(string name, float x, float y)
	{
		GameObject target = GameObject.Find(name);
		if(target == null)
		{
			output.WriteLine("no active object " + name);
			return;
		}
		// A level without a GUICamera makes this throw an exception that Run does not catch.
		Camera cam = GameObject.Find("GUICamera").camera;
		Vector3 from = cam.WorldToScreenPoint(target.transform.position);
		Vector3 to = cam.WorldToScreenPoint(new Vector3(x, y, 0f));
		bool mouse = Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer;
		// There is one step for each 8 pixels, rounded up, with at least one: 20 pixels gives 3
		// steps.
		int steps = Math.Max(1, (int)Math.Ceiling((to - from).magnitude / 8f));
		// There are steps + 2 passes, so 3 steps give 5 frames: a press at the start, three moves
		// to the target, then a lift.
		for(int i = 0; i <= steps + 1; i++)
		{
			Vector3 point = Vector3.Lerp(from, to, i / (float)steps);
			bool lift = i > steps;
			if(mouse)
			{
				Host.Mouse(point, !lift);
			}
			else
			{
				Host.Touches(new Touch { position = new Vector2(point.x, point.y),
					phase = i == 0 ? TouchPhase.Began : lift ? TouchPhase.Ended : TouchPhase.Moved });
			}
			Host.Frame();
		}
		// The touch list is emptied so that no touch lingers into later frames.
		Host.Touches();
	}

	void Show()
	{
		output.WriteLine("level " + Application.loadedLevelName);
		// These are the controls from the last frame's OnGUI; slider values are printed without
		// quotes.
		foreach(Host.Control control in Host.controls)
		{
			Rect r = control.rect;
			string text = control.kind == "slider" ? control.text : "\"" + control.text + "\"";
			output.WriteLine(control.kind + " " + (int)r.x + " " + (int)r.y + " " + (int)r.width + " " + (int)r.height + " " + text
				+ (control.style == null ? "" : " " + control.style));
		}
		foreach(GameObject go in Host.objects)
		{
			if(go.activeInHierarchy && go.GetComponent<GUIText>() != null)
			{
				output.WriteLine("guitext " + go.name + " \"" + go.GetComponent<GUIText>().text + "\"");
			}
		}
	}

	void Inspect(string name)
	{
		// Unlike GameObject.Find, this also finds inactive objects, but not prefabs taken out of
		// Host.objects.
		GameObject go = Host.objects.Find(o => o.name == name);
		if(go == null)
		{
			output.WriteLine("no object " + name);
			return;
		}
		output.WriteLine(name + (go.activeInHierarchy ? " active" : " inactive") + " position " + go.transform.position.ToString("F3"));
		GUITexture texture = go.GetComponent<GUITexture>();
		if(texture != null)
		{
			output.WriteLine("texture " + (texture.texture == null ? "none" : texture.texture.name));
		}
		Renderer renderer = go.GetComponent<Renderer>();
		if(renderer != null)
		{
			output.WriteLine("renderer " + (renderer.enabled ? "enabled" : "disabled"));
			for(int i = 0; i < renderer.sharedMaterials.Length; i++)
			{
				Material m = renderer.sharedMaterials[i];
				output.WriteLine("material " + i + " " + m.name + " color " + m.color + " offset ("
					+ m.mainTextureOffset.x.ToString("F3") + ", " + m.mainTextureOffset.y.ToString("F3") + ")");
			}
		}
		foreach(Transform child in go.transform)
		{
			output.WriteLine("child " + child.name);
		}
	}
}
