using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as a player would, through the start's own scene: each launch on a save folder of its own.
public static class Play {
	static Play() {
		Console.SetError(TextWriter.Null);	// the game's own tracing
	}
	
	public static Host Launch(string folder = null) {
		Application.persistentDataPath = folder ?? Saved();
		return new Host();
	}
	
	// a new save folder holding these names and values, as the game saves them
	public static string Saved(params string[] values) {
		Application.persistentDataPath = Directory.CreateTempSubdirectory("triplex2-").FullName;
		PlayerLoop.Reset();
		for (int i = 0; i < values.Length; i += 2) {
			SecurityPlayerPrefs.SetString(values[i], values[i + 1]);
		}
		return Application.persistentDataPath;
	}
	
	// what the game printed (the stand-ins' screens) while doing something
	public static string Output(Action action) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			action();
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}
	
	public static void Press(this Host host, string name) {
		Assert.Equal("", host.Tap(name));
	}
	
	public static T Field<T>(this Host host, string name) {
		return (T)typeof(Game).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host.game);
	}
	
	// taps spin and plays until the spin is over
	public static void Spin(this Host host) {
		host.Press("bt_spin");
		for (int i = 0; i < 40 && host.Field<bool>("isSpinning"); i++) {
			host.Run(0.25f);
		}
		Assert.False(host.Field<bool>("isSpinning"));
	}
	
	public static int Number(this Host host, string label) {
		return int.Parse(Regex.Match(host.Screen(), @"([\d,]+)  " + label).Groups[1].Value.Replace(",", ""));
	}
	
	// the pay line's stop of each reel of a machine, as the screen shows them
	public static int[] PayLine(this Host host, int machine) {
		return Enumerable.Range(0, 3).Select(reel => int.Parse(Regex.Match(host.Screen(), "Reel_" + machine + "_" + reel + @": symbol_\d  symbol_(\d)").Groups[1].Value)).ToArray();
	}
	
	public static string View(this Host host, string view) {
		Match match = Regex.Match(host.Screen(), "^" + view + @":\n((  .*\n)*)", RegexOptions.Multiline);
		return match.Success ? match.Groups[1].Value : null;
	}
}
