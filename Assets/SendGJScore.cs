using System;

// The PC build's Game Jolt score: LevelScript hands it the round's score to send.
[Serializable]
public class SendGJScore
{
	/// <summary>
	/// Static: one value for the whole game, not one per instance.
	/// </summary>
	public static int passedScore;
	public static bool GJSend;
}
