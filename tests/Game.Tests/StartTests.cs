/*
 * Checks that a first run from the calibration scene reaches the farm scene with the expected
 * saved preferences, camera bounds and connection state.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StartTests
	{
		[Fact]
		public void FirstRunCalibratesTheScreenWritesTheDefaultsAndLoadsTheFarm()
		{
			Session.Fresh();
			Engine.LoadScene("Scene - Screen Calibrate");
			// The preference checks below are meaningful only once the farm scene has loaded.
			Assert.True(Session.RunUntil(() => Application.loadedLevelName == "Scene - Farm"));

			Assert.Equal(1, PlayerPrefs.GetInt("currentLevel"));
			Assert.Equal(1, PlayerPrefs.GetInt("goatUnlocked"));
			Assert.Equal("Mr Goat", PlayerPrefs.GetString("lastname"));
			Assert.Equal(1, PlayerPrefs.GetInt("TotalUnlocked"));
			Assert.Equal(2, PlayerPrefs.GetInt("offerCounter"));
			Assert.Equal(1, PlayerPrefs.GetInt("bgm"));
			Assert.Equal(1f, PlayerPrefs.GetFloat("volume"));
			Assert.Equal(3, PlayerPrefs.GetInt("ScreenSet2"));
			// Camera values are bounded, not exact: size at least 4.5, top within size, bottom
			// within its negative.
			Assert.True(PlayerPrefs.GetFloat("camSize") >= 4.5f);
			Assert.True(PlayerPrefs.GetFloat("camTop") <= PlayerPrefs.GetFloat("camSize"));
			Assert.True(PlayerPrefs.GetFloat("camBottom") >= -PlayerPrefs.GetFloat("camSize"));
			// Any state but disconnected passes.
			Assert.NotEqual(GPConnectionState.STATE_DISCONNECTED, GooglePlayConnection.state);
			Assert.Equal(1, PlayerPrefs.GetInt("connected"));
			Assert.True(ScreenCalibrate.PCMode);
		}
	}
}
