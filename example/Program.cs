// The start: runs the game's frames at 60 a second on the clock and reads typed lines from standard input:
// screen, tap NAME, wait SECONDS, pause, resume, quit.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using UnityEngine;

public static class Program {
	public static void Main() {
		Host host = new Host();
		BlockingCollection<string> lines = new BlockingCollection<string>();
		Thread reader = new Thread(() => {
			for (string line = Console.ReadLine(); line != null; line = Console.ReadLine()) {
				lines.Add(line);
			}
			lines.Add("quit");
		});
		reader.IsBackground = true;
		reader.Start();
		
		Stopwatch clock = Stopwatch.StartNew();
		double waitUntil = 0;
		for (long frame = 1; ; frame++) {
			string line;
			while (clock.Elapsed.TotalSeconds >= waitUntil && lines.TryTake(out line)) {
				string[] words = line.Trim().Split(' ');
				if (words[0] == "quit") return;
				double seconds;
				if (words[0] == "wait" && words.Length > 1 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
					waitUntil = clock.Elapsed.TotalSeconds + seconds;
				} else {
					Console.Write(host.Command(line));
				}
			}
			PlayerLoop.Frame();
			double ahead = frame * PlayerLoop.FRAME - clock.Elapsed.TotalSeconds;
			if (ahead > 0) Thread.Sleep(TimeSpan.FromSeconds(ahead));
		}
	}
}
