/*
 * Covers the splash, main menu and options screens, and the prefs the game reads and writes before
 * any race. Tests seed prefs as lines of type letter, key and value, joined with "; ". Checks then
 * look for exact lines in the saved file, so both a key's format and its value must match.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class MenuTests
	{
		[Fact]
		public void Splash_fills_the_bar_plays_its_cues_and_opens_the_menu() => Fresh.Run(() =>
		{
			var play = new Play();
			string printed = play.Do("wait 180");
			// After 180 frames the inner bar is half filled, checked to one decimal digit, while
			// the outer clip keeps scale 1.
			Assert.Equal(0.5f, play.Clip("barra/bar").scaleX, 1);
			Assert.Equal(1f, play.Clip("barra").scaleX);
			for (int i = 1; i <= 9; i++) Assert.Contains("sound: splash s" + i, printed);
			// The play button is not there during the splash. It appears after 220 more frames,
			// once the bar clip is gone.
			Assert.Null(play.Clip("playb"));
			Assert.Contains("open url: http://www.gameportal.example?", play.Do("click webb"));
			play.Do("wait 220");
			Assert.Null(play.Clip("barra"));
			Assert.Contains("sound: start", play.Do("click playb", "wait 40"));
			// Play loads level 2, which also holds the garage, reached from the menu's botLeft
			// play button.
			Assert.Equal(2, Application.loadedLevel);
		});

		[Fact]
		public void First_run_saves_the_defaults() => Fresh.Run(() =>
		{
			var play = new Play();
			// Two frames are enough for a first run to write every default line.
			play.Do("wait 2");
			string saved = play.Saved;
			foreach (string line in new[] { "s tipoVel km/h", "i tipoControl 1", "i coins 0", "i numPlays 0", "i score_track5 0", "i stars_track5 0", "i auto0_creado 1", "i auto5_creado 0" })
				Assert.Contains(line, saved);
		});

		[Fact]
		public void Saved_progress_is_read_and_coins_over_999_are_cut() => Fresh.Run(() =>
		{
			// Coins are read as 1500, clamped to 999 in memory and also written back as 999.
			var play = new Play("s tipoVel mp/h; i tipoControl 2; i coins 1500; i numPlays 7; i score_track2 4400; i stars_track2 3; i auto4_creado 1");
			play.Do("wait 2");
			Assert.Equal("mp/h", staticVars.tipoVelocidad);
			Assert.Equal(2, staticVars.tipoControl);
			Assert.Equal(999f, staticVars.coins);
			Assert.Equal(7, staticVars.numPlays);
			Assert.Equal(4400, staticVars.scoreLevels[2]);
			Assert.Equal(3, staticVars.starsLevels[2]);
			// Index 0 of a car's row holds its unlock flag from autoN_creado. Car 1 has no line in
			// these prefs, so it stays 0.
			Assert.Equal(1, staticVars.autosPrefsParams[4, 0]);
			Assert.Equal(0, staticVars.autosPrefsParams[1, 0]);
			Assert.Contains("i coins 999", play.Saved);
		});

		[Fact]
		public void Main_menu_links_options_and_play() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Menu();
			Assert.Contains("utm_source=moreGames_Button", play.Do("click botLeft/moreb"));
			Assert.Contains("utm_source=lantavik_logo", play.Do("click botRight/lantavikb"));
			Assert.Contains("open url: http://www.gameportal.example/android.php", play.Do("click topRight"));
			play.Do("click optionsb");
			Assert.NotNull(play.Clip("topRight/closeb"));
			string printed = play.Do("click topRight/closeb", "click botLeft/playb", "wait 30");
			Assert.Equal("BERINGAR", play.Text("topCenter", "namet"));
			Assert.Contains("sound: garage music", printed);
		});

		[Fact]
		public void Menu_options_save_speed_unit_and_controls_mute_and_show_the_tutorial() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Menu();
			play.Do("click optionsb");
			Assert.Null(play.Clip("backb"));
			Assert.Null(play.Clip("restartb"));
			// One click each switches the speed unit to mp/h and the controls to 2. Each button's
			// frame follows its setting, and a second control click goes back to 1.
			play.Do("click speedb", "click controlb");
			Assert.Contains("s tipoVel mp/h", play.Saved);
			Assert.Contains("i tipoControl 2", play.Saved);
			Assert.Equal(1, play.Clip("speedb").currentFrame);
			Assert.Equal(2, play.Clip("controlb").currentFrame);
			play.Do("click controlb");
			Assert.Contains("i tipoControl 1", play.Saved);
			// Mute pauses the AudioListener, and button clicks then print no sound lines until
			// unmuted.
			play.Do("click muteb");
			Assert.True(AudioListener.pause);
			Assert.DoesNotContain("sound:", play.Do("click botLeft/moreb"));
			play.Do("click muteb");
			Assert.Contains("sound: button click", play.Do("click botLeft/moreb"));
			play.Do("click tutob");
			Assert.NotNull(play.Clip("mc_tutorial/closeb"));
			play.Do("click mc_tutorial/closeb");
			Assert.Null(play.Clip("mc_tutorial"));
			play.Do("click topRight/closeb");
			// Closing options removes its clips from the stage.
			Assert.Null(play.Clip("speedb"));
		});
	}
}
