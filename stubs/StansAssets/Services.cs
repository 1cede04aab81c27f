// Stand-ins for the sign-in, leaderboard, saved games, cloud, share, real-time multiplayer and pop-up services of Stan's
// Assets' IOS Native and Android Native. No service is reached: Google Play signs in after a moment and Game Center at
// once; both keep the scores submitted, the best one a board, and print a board when it is shown; the saved games
// screen is printed; iCloud is a key-value store; shares are kept and printed; a real-time match sends to no other
// player, and only a test's own call stands for data another player sends; pop-ups and messages are printed.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTING, STATE_CONNECTED }

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	GPConnectionState current = GPConnectionState.STATE_DISCONNECTED;
	public static GPConnectionState state { get { return instance.current; } }

	// Signing in takes a moment, as it does on a device.
	public void connect()
	{
		if (current != GPConnectionState.STATE_DISCONNECTED) return;
		current = GPConnectionState.STATE_CONNECTING;
		StartCoroutine(SignIn());
	}
	IEnumerator SignIn()
	{
		yield return new WaitForSeconds(0.5f);
		current = GPConnectionState.STATE_CONNECTED;
		Console.WriteLine("[Google Play] connected");
	}
}

// Scores a board, the best kept, and the board printed when shown.
public class Leaderboards
{
	public readonly Dictionary<string, long> best = new Dictionary<string, long>();
	public void Submit(string board, long score)
	{
		if (!best.TryGetValue(board, out long old) || score > old) best[board] = score;
	}
	public void Print(string service)
	{
		Console.WriteLine("[" + service + "] leaderboards");
		foreach (var board in best) Console.WriteLine("  " + board.Key + ": " + board.Value);
	}
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public readonly Leaderboards boards = new Leaderboards();
	public void SubmitScore(string leaderboardId, long score) { boards.Submit(leaderboardId, score); }
	public void ShowLeaderBoardsUI() { boards.Print("Google Play"); }
}

public class GameCenterManager : ISN_Singleton<GameCenterManager>
{
	public readonly Leaderboards boards = new Leaderboards();
	public bool initialized;
	public static void Init() { instance.initialized = true; }
	public static void ReportScore(long score, string leaderboardId) { instance.boards.Submit(leaderboardId, score); }
	public static void ShowLeaderboards() { instance.boards.Print("Game Center"); }
}

public class iCloudManager : ISN_Singleton<iCloudManager>
{
	public readonly Dictionary<string, string> store = new Dictionary<string, string>();
	public readonly List<string> requested = new List<string>();

	public void setString(string key, string val) { store[key] = val; }
	// Asks for a key's value (the game reads no answer yet).
	public void requestDataForKey(string key) { requested.Add(key); }
}

public static class IOSNativePopUpManager
{
	public static void showMessage(string title, string message) { Console.WriteLine("[pop-up] " + title + ": " + message); }
}

public class AndroidMessage
{
	// The messages shown, as "title: message".
	public static readonly List<string> shown = new List<string>();
	static AndroidMessage() { Engine.resets.Add(() => shown.Clear()); }

	public static AndroidMessage Create(string title, string message)
	{
		shown.Add(title + ": " + message);
		Console.WriteLine("[Android message] " + title + ": " + message);
		return new AndroidMessage();
	}
}

public class GooglePlaySavedGamesManager : SA_Singleton<GooglePlaySavedGamesManager>
{
	public int timesShown;

	public void ShowSavedGamesUI(string title, int maxNumberOfSavedGamesToShow)
	{
		timesShown++;
		Console.WriteLine("[Google Play] saved games screen \"" + title + "\", up to " + maxNumberOfSavedGamesToShow + " shown");
	}
}

// Sharing a text (no picture: nothing is rendered here).
public class IOSSocialManager : ISN_Singleton<IOSSocialManager>
{
	public readonly List<string> shared = new List<string>();
	public void ShareMedia(string text)
	{
		shared.Add(text);
		Console.WriteLine("[iOS share] " + text);
	}
}

public class AndroidSocialGate : SA_Singleton<AndroidSocialGate>
{
	public readonly List<string> shared = new List<string>();
	public static void StartShareIntent(string caption, string message)
	{
		instance.shared.Add(message);
		Console.WriteLine("[Android share] " + caption + ": " + message);
	}
}

public enum GP_RTM_PackageType { RELIABLE, UNRELIABLE }

public class GP_RTM_Network_Package
{
	public byte[] buffer;
}

public class GooglePlayRTM : SA_Singleton<GooglePlayRTM>
{
	public static event Action<GP_RTM_Network_Package> ActionDataRecieved;
	static GooglePlayRTM() { Engine.resets.Add(() => ActionDataRecieved = null); }

	public bool findingMatch;
	public readonly List<byte[]> sent = new List<byte[]>();

	// Looks for other players; none join here.
	public void FindMatch(int minPlayers, int maxPlayers)
	{
		findingMatch = true;
		Console.WriteLine("[Google Play] looking for a match of " + minPlayers + " to " + maxPlayers + " other players");
	}
	public void SendDataToAll(byte[] data, GP_RTM_PackageType type)
	{
		sent.Add(data);
		Console.WriteLine("[Google Play] sent " + data.Length + " bytes (" + type + ")");
	}

	// A test's own call: data another player sent.
	public void ReceiveFromPlayer(byte[] data)
	{
		if (ActionDataRecieved != null) ActionDataRecieved(new GP_RTM_Network_Package { buffer = data });
	}
}
