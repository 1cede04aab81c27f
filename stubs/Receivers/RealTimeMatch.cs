// Stand-in for the plugin script beside Multiplayer: "findMatch" looks for a Google Play real-time match of two,
// "SendHello" sends a greeting to the match's other players (Android Native's GooglePlayRTM), and the data another
// player sends is handed on to the object as "OnGCDataReceived".
using System.Text;
using UnityEngine;

public class RealTimeMatch : MonoBehaviour
{
	void OnEnable() { GooglePlayRTM.ActionDataRecieved += Received; }
	void OnDisable() { GooglePlayRTM.ActionDataRecieved -= Received; }

	void findMatch() { GooglePlayRTM.instance.FindMatch(1, 1); }
	void SendHello() { GooglePlayRTM.instance.SendDataToAll(Encoding.UTF8.GetBytes("hello world"), GP_RTM_PackageType.RELIABLE); }

	void Received(GP_RTM_Network_Package package) { gameObject.SendMessage("OnGCDataReceived", package); }
}
