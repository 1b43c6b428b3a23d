using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//starts a level as the example does and runs the example's commands on it, keeping what they print
public class Play
{
	/// <summary>
	/// Cleared at the start of each Run, so Run returns only what that batch of commands printed.
	/// </summary>
	StringWriter output = new StringWriter();
	Shell shell;

	public Play(string level, RuntimePlatform platform = RuntimePlatform.Android)
	{
		// Host is static, so it is reset before anything else. Tests in this assembly run one at a
		// time for the same reason.
		Host.Reset();
		Application.platform = platform;
		// Each Play gets its own empty data folder, so animation files saved by one test never
		// show up in another.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "PuppetTheatreTests", Guid.NewGuid().ToString());
		Levels.Register();
		Host.LoadLevel(level);
		Host.Frame();
		shell = new Shell(output);
	}

	public string Run(params string[] lines)
	{
		output.GetStringBuilder().Clear();
		foreach(string line in lines)
		{
			shell.Run(line);
		}
		return output.ToString();
	}

	//clicks the middle of the control drawn with that text or style, then runs a frame
	public void Press(string text)
	{
		// A control exists only once a frame has drawn it, so run one frame first if it is not
		// there yet.
		if(!Host.controls.Exists(c => c.text == text || c.style == text))
		{
			Run("frames 1");
		}
		Rect r = Host.controls.Find(c => c.text == text || c.style == text).rect;
		Run("gui " + (r.x + r.width / 2) + " " + (r.y + r.height / 2), "frames 1");
	}

	//an object found by a path of names, the first active in the level
	public static GameObject Part(string path)
	{
		string[] names = path.Split('/');
		Transform t = GameObject.Find(names[0]).transform;
		for(int i = 1; i < names.Length; i++)
		{
			t = t.FindChild(names[i]);
		}
		return t.gameObject;
	}

	public static Material Material(string path, int index = 0)
	{
		return Part(path).GetComponent<Renderer>().sharedMaterials[index];
	}

	public static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<GUIText>().text;
	}

	public static T Script<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
