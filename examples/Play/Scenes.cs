// The scenes, as the host registers them: the objects each scene holds, made with the game's scripts and wired as the
// scene files would wire them. Art and sound are blank placeholders.
using UnityEngine;

namespace Play
{
	public static class Scenes
	{
		public static void Register()
		{
			Engine.RegisterScene("Scene - Screen Calibrate", 0, ScreenCalibrateScene);
			Engine.RegisterScene("Scene - Farm", 1, Farm);
		}

		static GameObject Camera(float size)
		{
			var go = new GameObject("Main Camera") { tag = "MainCamera" };
			go.transform.position = new Vector3(0, 0, -10);
			go.AddComponent<Camera>().orthographicSize = size;
			return go;
		}

		// The loader shown between scenes: its parts slide in, and out again when sent "leave".
		static GameObject ScreenChange()
		{
			var root = new GameObject("Screen Change");
			root.AddComponent<LoadScreen>().whichOne = 0;
			for (int part = 1; part <= 3; part++)
			{
				var go = new GameObject("Loader " + part);
				go.transform.SetParent(root.transform, false);
				go.AddComponent<LoadScreen>().whichOne = part;
			}
			return Engine.Prefab(root);
		}

		// First run: the camera grows until marker 0 shows, marker 1 comes down and marker 2 up into view.
		static void ScreenCalibrateScene()
		{
			var cam = Camera(1);
			var bgm = new GameObject("BGM");
			Engine.Blanks(bgm.AddComponent<VolumeChange>());
			var loader = ScreenChange();
			var places = new[] { new Vector3(8, 0, 0), new Vector3(0, 10, 10), new Vector3(0, -10, 10) };
			for (int which = 0; which < 3; which++)
			{
				var marker = new GameObject("Calibrate " + which);
				marker.transform.SetParent(cam.transform, false);
				marker.transform.localPosition = places[which];
				var calibrate = marker.AddComponent<ScreenCalibrate>();
				calibrate.whichOne = which;
				calibrate.cam = cam.GetComponent<Camera>();
				calibrate.BGM = bgm;
				calibrate.screenChanger = loader;
				calibrate.PCMode2 = true;
			}
		}

		static void Farm()
		{
		}
	}
}
