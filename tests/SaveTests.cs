/*
 * Checks that the game state survives a relaunch on the same save folder. It also checks that
 * PlayerPrefs.json hides both the key name Credit and the credit value. Any altered stored value
 * must read back as its default.
 */
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SaveTests {
	[Fact]
	public void ARestartFindsTheGameAsItWasLeft() {
		string folder = Play.Saved();
		Host host = Play.Launch(folder);
		// The seed makes three spins change the credits, which the final assertion relies on.
		UnityEngine.Random.InitState(3);
		for (int spin = 0; spin < 3; spin++) {
			host.Spin();
		}
		// Moves the bet from the default 3 to 1, so the relaunch proves the bet was saved.
		host.Press("bt_betone");
		int credit = host.Number("CREDITS");
		string reels = string.Join("\n", host.View("GameView").Split('\n').Where(line => line.Contains("Reel_")));
		
		Host again = Play.Launch(folder);
		Assert.Equal(credit, again.Number("CREDITS"));
		Assert.Equal(1, again.Number("BET"));
		Assert.Equal(reels, string.Join("\n", again.View("GameView").Split('\n').Where(line => line.Contains("Reel_"))));
		Assert.NotEqual(600, credit);
	}
	
	[Fact]
	public void TheSaveHidesItsValuesAndAChangedOneReadsAsTheDefault() {
		string folder = Play.Saved();
		Host host = Play.Launch(folder);
		host.Spin();
		string file = Path.Combine(folder, "PlayerPrefs.json");
		Dictionary<string, string> saved = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file));
		Assert.DoesNotContain("Credit", File.ReadAllText(file));
		Assert.DoesNotContain(host.Number("CREDITS").ToString(), saved.Values);
		
		// Flips the first character of every stored value between A and B so that none decodes.
		// The relaunch then shows the default credits of 600 and bet of 3.
		File.WriteAllText(file, JsonSerializer.Serialize(saved.ToDictionary(pair => pair.Key, pair => (pair.Value[0] == 'A' ? 'B' : 'A') + pair.Value.Substring(1))));
		Host again = Play.Launch(folder);
		Assert.Equal(600, again.Number("CREDITS"));
		Assert.Equal(3, again.Number("BET"));
	}
}
