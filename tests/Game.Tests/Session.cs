// Each test plays a new session: an empty PlayerPrefs file of its own, the engine started over, the game's static
// state as a new process has it, and the scenes registered as the start registers them.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	public static class Session
	{
		public static void Fresh()
		{
			PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "playerprefs-" + Guid.NewGuid() + ".txt");
			Engine.Reset();
			foreach (var type in typeof(MainScript).Assembly.GetTypes())
				foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly && !type.IsGenericTypeDefinition)
						f.SetValue(null, typeof(IList).IsAssignableFrom(f.FieldType) ? Activator.CreateInstance(f.FieldType) : null);
			Play.Scenes.Register();
		}

		// Runs frames until the condition holds; false if it does not within the time.
		public static bool RunUntil(Func<bool> condition, float seconds = 30)
		{
			for (int i = 0; i < seconds * 60; i++)
			{
				if (condition()) return true;
				Engine.Frame();
			}
			return condition();
		}
	}
}
