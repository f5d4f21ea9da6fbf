/*
 * Checks that turning sound off stops the reel audio at once, keeps later spins silent, and is
 * saved. The setting shows on both the game-screen and settings buttons, and turning it on in
 * settings updates both without starting reel audio.
 */
using UnityEngine;
using Xunit;

public class SoundTests {
	[Fact]
	public void SoundOffStopsTheReelsAndIsSaved() {
		string folder = Play.Saved();
		Host host = Play.Launch(folder);
		host.Press("bt_spin");
		Assert.True(host.Field<AudioSource>("reelSource").isPlaying);
		host.Press("soundButton");
		Assert.False(host.Field<AudioSource>("reelSource").isPlaying);
		Assert.Contains("[soundButton bt_sound_off]", host.View("GameView"));
		// Lets the running spin end before the next one starts.
		host.Run(5f);
		host.Press("bt_spin");
		Assert.False(host.Field<AudioSource>("reelSource").isPlaying);
		
		host = Play.Launch(folder);
		Assert.Contains("[soundButton bt_sound_off]", host.View("GameView"));
		host.Press("bt_setting");
		Assert.Contains("[soundButton_inner bt_sound_off]", host.View("InfoView"));
		host.Press("soundButton_inner");
		Assert.Contains("[soundButton_inner bt_sound_on]", host.View("InfoView"));
		// Turning sound back on does not resume reel audio on its own.
		Assert.False(host.Field<AudioSource>("reelSource").isPlaying);
		Assert.Contains("[soundButton bt_sound_on]", host.View("GameView"));
	}
}
