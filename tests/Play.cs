using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//starts a level as the example does and runs the example's commands on it, keeping what they print
public class Play
{
	StringWriter output = new StringWriter();
	Shell shell;

	public Play(string level, RuntimePlatform platform = RuntimePlatform.Android)
	{
		Host.Reset();
		Application.platform = platform;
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

	public static T Script<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
