// The music and sounds as the scenes hold them. Clips are blanks.
using UnityEngine;

namespace Game.Tests
{
	public static class SoundScenes
	{
		// The game's music as the first scene leaves it (ScreenCalibrate): kept between scenes and known to the scripts.
		public static AudioSource Music()
		{
			AudioSource music = null;
			Engine.Build(() =>
			{
				var bgm = new GameObject("BGM");
				music = bgm.AddComponent<AudioSource>();
				bgm.AddComponent<VolumeChange>().haha = music;
				Object.DontDestroyOnLoad(bgm);
				MainScript.bgm = Options.bgm = bgm;
			});
			return music;
		}
	}
}
