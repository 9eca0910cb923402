using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh start of the game for each test: its own saved values, a seeded Random, and
/// what it prints kept to be read.</summary>
public abstract class GameTest : IDisposable {
	readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

	protected GameTest() {
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		Host.Reset();
		UnityEngine.Random.seed = 1;
		Console.SetOut(output);
	}

	public void Dispose() { File.Delete(prefs); }

	/// <summary>Runs the start's commands and gives what they printed.</summary>
	protected string Do(params string[] commands) => Printed(null, commands);

	/// <summary>Starts the game, then runs the commands.</summary>
	protected string Start(params string[] commands) => Printed(Program.Start, commands);

	string Printed(Action first, string[] commands) {
		int from = output.ToString().Length;
		first?.Invoke();
		foreach (string command in commands) Program.Command(command);
		return output.ToString().Substring(from);
	}

	protected static T Find<T>() where T : Component => UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>().FirstOrDefault();

	protected static string TextOf(string name) => GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;

	protected static string SpriteOf(string name) => GameObject.Find(name).GetComponent<SpriteRenderer>().sprite.name;
}
