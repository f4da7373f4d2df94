using System;
using System.IO;
using UnityEngine;
using Xunit;

// One engine runs one game at a time, as on a phone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's host on a PlayerPrefs file holding the given progress, and plays
/// commands on it as a player would type them.</summary>
public class Game
{
	public readonly StringWriter output = new StringWriter();
	public readonly string prefsFile = Path.GetTempFileName();
	public Host host;

	public Game(params string[] prefs)
	{
		File.WriteAllLines(prefsFile, prefs);
		Console.SetOut(output);
		UnityEngine.Random.seed = 1;
		host = new Host(prefsFile);
	}

	/// <summary>Runs the commands and gives the screen after them.</summary>
	public string Play(params string[] commands)
	{
		foreach(string command in commands)
			host.Run(command);
		return Host.Show();
	}

	public static int Pref(string key) { return PlayerPrefs.GetInt(key); }
}
