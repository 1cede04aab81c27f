// What every menu scene holds: the camera, whose Options handles the clicks, and buttons (colliders named as the
// scripts test them). Art and sound are blanks.
using UnityEngine;

namespace Game.Tests
{
	public static class Menu
	{
		public static Options Camera()
		{
			var cam = new GameObject("Main Camera") { tag = "MainCamera" };
			cam.transform.position = new Vector3(0, 0, -10);
			var options = cam.AddComponent<Options>();
			options.cam = cam.AddComponent<Camera>();
			options.myAudio = cam.AddComponent<AudioSource>();
			Engine.Blanks(options, 5);
			options.IAPGuy = null;
			return options;
		}

		public static GameObject Button(string name, Transform parent, Vector3 local)
		{
			var go = new GameObject(name);
			go.transform.SetParent(parent, false);
			go.transform.localPosition = local;
			go.AddComponent<BoxCollider>();
			return go;
		}
	}
}
