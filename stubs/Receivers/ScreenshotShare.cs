// Stand-in for the plugin script on the share buttons, sent the round's score by Options.share and Options.share3:
// "PostScreenshot"/"PostScreenshot2" share it through iOS's share sheet (IOS Native's IOSSocialManager),
// "ShareScreenshot"/"ShareScreenshot2" through Android's share intent (Android Native's AndroidSocialGate).
// No screenshot goes with it: nothing is rendered here.
using UnityEngine;

public class ScreenshotShare : MonoBehaviour
{
	void PostScreenshot(int score) { IOSSocialManager.instance.ShareMedia(Text(score)); }
	void PostScreenshot2(int score) { IOSSocialManager.instance.ShareMedia(Text(score)); }
	void ShareScreenshot(int score) { AndroidSocialGate.StartShareIntent("Share", Text(score)); }
	void ShareScreenshot2(int score) { AndroidSocialGate.StartShareIntent("Share", Text(score)); }

	static string Text(int score) { return "My score: " + score; }
}
