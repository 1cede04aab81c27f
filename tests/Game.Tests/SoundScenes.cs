// The music and sounds as the scenes hold them. Clips are blanks.
using UnityEngine;

namespace Game.Tests
{
	public static class SoundScenes
	{
		public static void Register()
		{
			Engine.RegisterScene("Scene - Options", 4, OptionsScreen);
		}

		// The game's music as the first scene leaves it (ScreenCalibrate): kept between scenes and known to the scripts.
		public static AudioSource Music()
		{
			AudioSource music = null;
			Engine.Build(() =>
			{
				music = Music("BGM", false);
				Object.DontDestroyOnLoad(music.gameObject);
				MainScript.bgm = Options.bgm = music.gameObject;
			});
			return music;
		}

		// A scene's music: a source its VolumeChange plays, fades and, saved between scenes, keeps or ends by scene.
		public static AudioSource Music(string name, bool saver)
		{
			var go = new GameObject(name);
			var change = go.AddComponent<VolumeChange>();
			change.haha = go.AddComponent<AudioSource>();
			change.saver = saver;
			return change.haha;
		}

		// The options screen: its own music switched on as it opens, its test sound heard even while the game is paused.
		static void OptionsScreen()
		{
			var options = Menu.Camera();
			options.gameObject.AddComponent<IgnoreSoundPause>().myAudio = options.myAudio;
			var music = Music("Options Music", false);
			music.GetComponent<VolumeChange>().option = true;
			music.gameObject.SetActive(false);
			new GameObject("Options BGM").AddComponent<optionsBGM>().bgmNew = music.gameObject;
		}
	}
}
