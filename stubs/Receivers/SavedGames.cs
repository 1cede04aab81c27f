// Stand-in for the plugin script on the options camera that answers "ShowSavedGamesUI" (sent by Options.saveGame):
// it opens Google Play's saved games screen (Android Native's GooglePlaySavedGamesManager).
using UnityEngine;

public class SavedGames : MonoBehaviour
{
	void ShowSavedGamesUI() { GooglePlaySavedGamesManager.instance.ShowSavedGamesUI("Saved Games", 10); }
}
