using System;
using System.IO;
using LitJson;
using UnityEngine;
using Xunit;

// The engine's state is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A game started through host/ on a save folder of its own, with what it printed.</summary>
public sealed class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;
	public readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
	public string SaveFile { get { return Path.Combine(folder, "filename"); } }

	/// <summary>Starts at the title, from a save that setup changes when given.</summary>
	public Play(Action<UserData> setup = null)
	{
		if (setup != null)
		{
			UserData user = new UserData();
			setup(user);
			Directory.CreateDirectory(folder);
			File.WriteAllText(SaveFile, new AES().EncryptRJ256(JsonMapper.ToJson(user)));
		}
		Console.SetOut(output);
		Restart();
	}

	/// <summary>Starts the game anew on the same save folder and returns what the start printed.</summary>
	public string Restart()
	{
		int start = output.GetStringBuilder().Length;
		Engine.Reset();
		Common.created = false;
		GameSceneBoard.created = false;
		Program.Start(folder);
		return output.ToString().Substring(start);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	public string Run(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands) Program.Run(command);
		return output.ToString().Substring(start);
	}

	/// <summary>From the title to a stage, one pitch about to start.</summary>
	public void Stage(string scene = "GameScene1") { Run("wait 0.1", "load " + scene, "wait 0.1"); }

	public UserData User { get { return Get<Common>("Common").userData; } }
	public GameSceneBoard Board { get { return Get<GameSceneBoard>("GameScene"); } }
	public string Scene { get { return Application.loadedLevelName; } }
	public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
	public static string Text(string label) { return Get<UILabel>(label).text; }

	public void Dispose()
	{
		Console.SetOut(console);
		if (Directory.Exists(folder)) Directory.Delete(folder, true);
	}
}
