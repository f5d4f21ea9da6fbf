/*
 * Checks the start screen, the bet buttons and spin payouts. pay restates the pay table, so tests
 * can compute the expected win from the pay lines shown on screen. GooglePlayTests uses pay as
 * well.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SpinTests {
	[Fact]
	public void StartShowsTheGameScreen() {
		Host host = Play.Launch();
		string screen = host.View("GameView");
		foreach (string part in new[] {"600  CREDITS", "3  BET", "0  WINNINGS", "[bt_spin]", "[bt_betmax]", "[bt_betone]", "[bt_leader]", "[bt_free]", "[bt_setting]", "[UpDown bt_down]"}) {
			Assert.Contains(part, screen);
		}
		for (int machine = 0; machine < 2; machine++) {
			for (int reel = 0; reel < 3; reel++) {
				// Each reel starts showing symbols 0, 1 and 0. PayLine reads the middle symbol as
				// the pay-line stop.
				Assert.Contains("Reel_" + machine + "_" + reel + ": symbol_0  symbol_1  symbol_0\n", screen);
			}
		}
		Assert.Null(host.View("FreeView"));
		Assert.True(Social.localUser.authenticated);
		Assert.True(UnityEngine.Advertisements.Advertisement.isInitialized);
	}
	
	[Fact]
	public void BetOneCyclesAndWaitsForTheReels() {
		Host host = Play.Launch();
		// From the default bet of 3, bt_betone cycles the bet 1, 2, 3 and back to 1.
		foreach (int bet in new[] {1, 2, 3, 1}) {
			host.Press("bt_betone");
			Assert.Equal(bet, host.Number("BET"));
		}
		host.Press("bt_spin");
		// During a spin the button press still returns no text, but the bet stays at 1.
		host.Press("bt_betone");
		Assert.Equal(1, host.Number("BET"));
	}
	
	[Fact]
	public void EachSpinPaysThePayLinesByThePayTable() {
		Host host = Play.Launch();
		// The seed makes at least one loss and one win occur within 40 spins.
		UnityEngine.Random.InitState(7);
		bool lost = false, won = false;
		for (int spin = 0; spin < 40 && !(lost && won); spin++) {
			int credit = host.Number("CREDITS");
			host.Spin();
			int[] first = host.PayLine(0), second = host.PayLine(1);
			int win = pay(first, 3) + pay(second, 3);
			// Two identical paying lines double the total. Each spin costs 6, which is a bet of 3
			// on each of two machines.
			if (pay(first, 3) > 0 && first.SequenceEqual(second)) win *= 2;
			Assert.Equal(credit - 6 + win, host.Number("CREDITS"));
			Assert.Equal(win, host.Number("WINNINGS"));
			lost |= win == 0;
			won |= win > 0;
		}
		Assert.True(lost && won);
	}
	
	// the pay table, as the game's paytable image states it: a 1 stands for any symbol and triples the win
	internal static int pay(int[] line, int bet) {
		// True when every symbol on the line is either a 1 or one of the given symbols.
		Func<int[], bool> all = symbols => line.All(symbol => symbol == 1 || symbols.Contains(symbol));
		// Each 1 triples the win. For example, [1,2,2] gives 3, so the 2s rule pays 80 × 3 × 3 =
		// 720 at bet 3.
		int multiple = (int)Math.Pow(3, line.Count(symbol => symbol == 1));
		int sixes = line.Count(symbol => symbol == 6);
		// Three 1s pay a fixed jackpot by bet: 1000, 2500 or 5000.
		if (line.All(symbol => symbol == 1)) return bet == 3 ? 5000 : bet == 2 ? 2500 : 1000;
		// Rules are tried in order and the first match pays. For example, [5,4,3] fails every
		// single-symbol rule and pays 5 × bet.
		foreach (var rule in new[] {(new[] {2}, 80), (new[] {3}, 40), (new[] {4}, 25), (new[] {5}, 10), (new[] {5, 4, 3}, 5), (new[] {6}, 10)}) {
			if (all(rule.Item1)) return rule.Item2 * bet * multiple;
		}
		// Otherwise only sixes pay. For example, [6,1,2] at bet 3 pays 2 × 3 × 3 = 18.
		return sixes == 0 ? 0 : (sixes == 2 ? 5 : 2) * bet * multiple;
	}
	
	[Fact]
	public void BetMaxSpinsAtThree() {
		Host host = Play.Launch();
		host.Press("bt_betone");
		host.Press("bt_betmax");
		Assert.Equal(3, host.Number("BET"));
		// Bet max raises the bet to 3 and starts a spin at once: 600 − 6 = 594.
		Assert.Equal(594, host.Number("CREDITS"));
		Assert.True(host.Field<bool>("isSpinning"));
	}
	
	[Fact]
	public void TooFewCreditsOpenTheFreeCredits() {
		// Five credits are fewer than the 6 a spin costs, so the spin is refused and the
		// free-credits popup opens.
		Host host = Play.Launch(Play.Saved("Credit", "5"));
		host.Press("bt_spin");
		Assert.Equal(5, host.Number("CREDITS"));
		Assert.False(host.Field<bool>("isSpinning"));
		Assert.Contains("CURRENT CREDITS", host.View("FreeView"));
	}
	
	[Fact]
	public void UpDownShowsAndHidesThePayTable() {
		Host host = Play.Launch();
		host.Press("UpDown");
		Assert.Contains("paytable", host.View("GameView"));
		Assert.Contains("[UpDown bt_up]", host.View("GameView"));
		host.Press("bt_up");
		Assert.DoesNotContain("paytable", host.View("GameView"));
		Assert.Contains("[UpDown bt_down]", host.View("GameView"));
	}
}
