// The start: the host's part of a Unity player, in a terminal. It registers the scenes, loads the first, runs the
// frame loop at 60 frames a second, turns the terminal's keys into Input and prints what a player would see.
// Keys: left/right/down arrows (or a/d/s) dig, Escape (or p) pauses, Enter hits the title, the next round's button
// after a round or Restart on the pause screen, q quits.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Play
{
	public static class Program
	{
		static readonly ConcurrentQueue<string> keys = new ConcurrentQueue<string>();
		static readonly List<string> messages = new List<string>();

		public static void Main(string[] args)
		{
			var screen = Console.Out;
			var said = new StringWriter();
			Console.SetOut(said);
			Console.SetError(TextWriter.Null);
			new Thread(ReadKeys) { IsBackground = true }.Start();

			Scenes.Register();
			Engine.LoadScene("Scene - Screen Calibrate");
			var clock = Stopwatch.StartNew();
			string held = null;
			for (long frame = 0; !Application.quitRequested; frame++)
			{
				if (held != null) { Input.SetKey(held, false); held = null; }
				else if (keys.TryDequeue(out string key))
				{
					if (key == "q") Application.Quit();
					else if (key == "enter") Enter();
					else Input.SetKey(held = key, true);
				}
				Engine.Frame();
				foreach (var line in said.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries)) messages.Add(line.TrimEnd());
				said.GetStringBuilder().Clear();
				if (frame % 6 == 0) screen.Write(Picture());
				long wait = frame * 1000 / 60 - clock.ElapsedMilliseconds;
				if (wait > 0) Thread.Sleep((int)wait);
			}
			PlayerPrefs.Save();
			screen.Write(Picture());
		}

		// Enter hits the title before a round, the next round's button after one and Restart when paused, as a tap would.
		static void Enter()
		{
			foreach (var name in new[] { "TITLE", "nextLevel", "Restart" })
				if (GameObject.Find(name) != null)
				{
					Engine.Click(name);
					return;
				}
		}

		static void ReadKeys()
		{
			if (Console.IsInputRedirected)
			{
				int c;
				while ((c = Console.In.Read()) >= 0) keys.Enqueue(Letter((char)c));
				return;
			}
			while (true)
			{
				var k = Console.ReadKey(true);
				keys.Enqueue(k.Key == ConsoleKey.LeftArrow ? "left" : k.Key == ConsoleKey.RightArrow ? "right"
					: k.Key == ConsoleKey.DownArrow ? "down" : k.Key == ConsoleKey.Escape ? "escape"
					: k.Key == ConsoleKey.Enter ? "enter" : Letter(k.KeyChar));
			}
		}

		static string Letter(char c)
		{
			switch (char.ToLowerInvariant(c))
			{
				case 'a': return "left";
				case 'd': return "right";
				case 's': return "down";
				case 'p': return "escape";
				case '\n': case '\r': return "enter";
				case 'q': return "q";
				default: return "none";
			}
		}

		// The level's MainScript, kept while the level is loaded (its camera may be switched off with the character).
		static MainScript main;

		// The blocks around the character, from what a ray finds at each place, and the round's numbers below.
		static string Picture()
		{
			var text = new StringBuilder("\x1b[H");
			if (Camera.main != null && Camera.main.GetComponent<MainScript>() is MainScript found) main = found;
			if (main == null || MainScript.charaTransform == null)
			{
				text.Append("Calibrating the screen...\n");
				return Messages(text);
			}
			var chara = MainScript.charaTransform.position;
			int cx = Mathf.RoundToInt(chara.x), cy = Mathf.RoundToInt(chara.y);
			for (int y = cy + 2; y >= cy - 6; y--)
			{
				text.Append("  ");
				for (int x = -5; x <= 6; x++) text.Append(Cell(x, y));
				text.Append('\n');
			}
			text.Append("\n  depth ").Append(main.score).Append("   coins ").Append(MainScript.coins)
				.Append("   time ").Append(Math.Max(0, MainScript.lifeTimer).ToString("0.0")).Append('\n');
			if (GameObject.Find("TITLE") != null) text.Append("\n  DIG!  Enter to start, arrows to dig, Esc to pause, q to quit\n");
			var paused = main.GetComponent<Options>().pauseScreen;
			if (Time.timeScale <= 0.1f && paused.activeInHierarchy) text.Append(Paused(paused.GetComponent<LevelScriptPause>()));
			if (main.XPBar.activeInHierarchy) text.Append(Results(main.XPBar.GetComponent<LevelScript>()));
			return Messages(text);
		}

		// The pause screen: what its texts show, and the round's score.
		static string Paused(LevelScriptPause pause)
		{
			return "\n  PAUSED   level " + pause.textLevel[0].text + "   XP " + pause.textPlayerXP[0].text + "   coins "
				+ pause.textCoins[0].text + "   best " + pause.textHighScore[0].text + "   this round " + pause.score
				+ "\n  Esc to go on, Enter to restart\n";
		}

		// The results panel: what its texts show, and the medal it gives.
		static string Results(LevelScript results)
		{
			string medal = results.gold.activeSelf ? "gold" : results.silver.activeSelf ? "silver" : results.bronze.activeSelf ? "bronze" : "-";
			return "\n  ROUND OVER   score " + results.textScore[0].text + "   best " + results.textHighScore[0].text + "   medal " + medal
				+ "\n  level " + results.textLevel[0].text + "   XP " + results.textPlayerXP[0].text + "   coins " + results.textCoins[0].text
				+ "\n  Enter to play again\n";
		}

		static string Messages(StringBuilder text)
		{
			text.Append('\n');
			for (int i = Math.Max(0, messages.Count - 4); i < messages.Count; i++) text.Append("  ").Append(messages[i]).Append('\n');
			return text.Replace("\n", "\x1b[K\n").Append("\x1b[J").ToString();
		}

		static char Cell(int x, int y)
		{
			RaycastHit hit;
			if (!Physics.Raycast(new Ray(new Vector3(x, y, -1), Vector3.forward), out hit, 2)) return ' ';
			var go = hit.transform.gameObject;
			if (go.name.StartsWith("Coin")) return '$';
			if (go.name.StartsWith("cake")) return 'c';
			switch (go.tag)
			{
				case "Chara": return '@';
				case "Block": return '#';
				case "BrokenBlock": return '%';
				case "Rock": return go.layer == 9 ? 'O' : 'X';
				case "Water": return '~';
				case "Lava": return '^';
				case "Pipe": return '|';
				default: return ' ';
			}
		}
	}
}
