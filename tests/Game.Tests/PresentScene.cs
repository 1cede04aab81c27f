// The present screen as its scene holds it: the present on its backerboard under a spotlight, the lid, the ten farm
// animals waiting hidden inside, the confetti, lights and text shown once it opens. Art and sound are blanks.
using UnityEngine;

namespace Game.Tests
{
	public static class PresentScene
	{
		public static readonly string[] Animals = { "goat", "cow", "pig", "narwhal", "penguin", "sheep", "polarBear", "snake", "horse", "chicken" };

		public static void Register()
		{
			Engine.RegisterScene("Present", 6, Build);
		}

		static GameObject Part(string name, Transform parent, bool active)
		{
			var go = new GameObject(name);
			go.transform.SetParent(parent, false);
			go.SetActive(active);
			return go;
		}

		static void Build()
		{
			var cam = new GameObject("Main Camera") { tag = "MainCamera" };
			cam.transform.position = new Vector3(0, 3, -10);
			cam.AddComponent<Camera>();
			var holder = new GameObject("Present Holder");
			var present = holder.AddComponent<Present>();
			present.multiplier = 1;
			present.doIt = true;
			present.present = Part("Present Model", holder.transform, true);
			present.myTransform = present.present.transform;
			present.myTransform2 = Part("Ribbon", present.present.transform, true).transform;
			present.top = Part("Lid", present.present.transform, true);
			present.whiteOut = Part("White Out", cam.transform, true);
			present.whiteOut.AddComponent<Renderer>().material.color = new Color(1, 1, 1, 0);
			present.spotlighter = Part("Spotlight", null, false);
			present.backerboard = Part("Backerboard", null, true);
			present.backerboard2 = Part("Backerboard 2", null, true);
			foreach (var shown in new[] { "confetti", "congrats", "lights", "chara" })
				typeof(Present).GetField(shown).SetValue(present, Part(shown, null, false));
			for (int which = 0; which < 10; which++)
				typeof(Present).GetField("chara" + which).SetValue(present, Part("Mr " + Animals[which], holder.transform, false));
			present.unlockText = Part("Unlock Text", null, true).AddComponent<TypogenicText>();
			present.audioer = holder.AddComponent<AudioSource>();
			present.myAudio2 = Part("Drum Roll", null, true).AddComponent<AudioSource>();
			present.myAudio2.volume = 0;
			present.clouds = Engine.Prefab(new GameObject("Clouds"));
			present.BGM = GameObject.Find("BGM");
			Engine.Blanks(present);
		}
	}
}
