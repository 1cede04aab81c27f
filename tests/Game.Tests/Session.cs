// Each test plays a new session: an empty PlayerPrefs file of its own, the engine started over, the game's static
// state as a new process has it, and the scenes registered: the start's as it registers them, and the menu screens.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// Every helper here works on state shared by all tests, which is why the assembly turns off
	/// parallel test runs.
	/// </summary>
	public static class Session
	{
		public static void Fresh()
		{
			// A new file under a new name each time, so no saved value from an earlier test is
			// read.
			PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "playerprefs-" + Guid.NewGuid() + ".txt");
			Engine.Reset();
			// Every writable static field of the game is cleared. List fields get a new empty
			// list, and other fields are set to null. Constants and readonly fields cannot be set
			// this way, and open generic types have no fields to set, so all three are skipped.
			foreach (var type in typeof(MainScript).Assembly.GetTypes())
				foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly && !type.IsGenericTypeDefinition)
						f.SetValue(null, typeof(IList).IsAssignableFrom(f.FieldType) ? Activator.CreateInstance(f.FieldType) : null);
			// The scenes are registered after the reset.
			Play.Scenes.Register();
			Screens.Register();
		}

		// A player's first start: the screen calibrated, then the level loaded and its title showing.
		public static MainScript Farm()
		{
			Fresh();
			Engine.LoadScene("Scene - Screen Calibrate");
			Assert.True(RunUntil(() => Application.loadedLevelName == "Scene - Farm"));
			Engine.Run(0.5f);
			return Camera.main.GetComponent<MainScript>();
		}

		// The title hit and the round under way, digging allowed.
		public static MainScript Round()
		{
			var main = Farm();
			Engine.Click("TITLE");
			Assert.True(RunUntil(() => main.goer > 0, 5));
			return main;
		}

		// A key press, and the move it makes.
		public static void Dig(string key)
		{
			Engine.Key(key);
			Engine.Run(0.3f);
		}

		// Puts a clone of the level's prefab where the block at the given place is, as Cloner places specials (where
		// a block has gone, as a crumbled cube, the ray finds only the character's sensor: that stays).
		public static GameObject Place(GameObject prefab, float x, float y)
		{
			var block = At(x, y);
			if (block != null && block.tag != "charaCollide") block.SetActive(false);
			return (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
		}

		// The block at a place of the level: the nearest collider a ray finds there.
		public static GameObject At(float x, float y)
		{
			RaycastHit hit;
			// The ray starts at z -1 and reaches 2 units forward, so it finds what lies between z
			// -1 and 1.
			return Physics.Raycast(new Ray(new Vector3(x, y, -1), Vector3.forward), out hit, 2) ? hit.transform.gameObject : null;
		}

		// Runs frames until the condition holds; false if it does not within the time.
		public static bool RunUntil(Func<bool> condition, float seconds = 30)
		{
			// 60 frames make a second, so 1 s allows 60 frames. The condition is checked before
			// each frame and once after the last, so a condition already true costs no frame.
			for (int i = 0; i < seconds * 60; i++)
			{
				if (condition()) return true;
				Engine.Frame();
			}
			return condition();
		}
	}
}
