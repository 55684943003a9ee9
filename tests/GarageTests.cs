/*
 * Walks the garage and track select through clicks and checks the clips shown: the four stat bars,
 * car names, padlock and cost of locked cars, coins taken and saved on unlock, and the scene each
 * track button loads. Bars reads each bar clip's current frame, so a frame number is the stat that
 * bar stopped at. Tests wait some frames after a click so the animations can finish before the
 * next check or click.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class GarageTests
	{
		static int[] Bars(Play play)
		{
			// The order is handling, drifting, acceleration, top speed.
			return new[] { play.Clip("handling").currentFrame, play.Clip("drifting").currentFrame, play.Clip("acceleration").currentFrame, play.Clip("topspeed").currentFrame };
		}

		[Fact]
		public void Garage_browses_and_wraps_bars_stop_at_stats_locked_cars_show_padlock_and_cost() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Garage();
			// The first car is unlocked in the defaults (auto0_creado 1), so no top-level padlock
			// shows and the play button is present.
			Assert.Equal(new[] { 5, 6, 5, 5 }, Bars(play));
			Assert.Null(play.Clip("candado"));
			Assert.NotNull(play.Clip("botRight/playb"));
			// Going left from the first car wraps to the last one, which is locked and costs 250.
			play.Do("click leftb", "wait 30");
			Assert.Equal("SIKKE  TURBO", play.Text("topCenter", "namet"));
			Assert.Equal(new[] { 7, 8, 10, 9 }, Bars(play));
			Assert.NotNull(play.Clip("candado"));
			Assert.Equal("250", play.Text("botCenter", "costt"));
			Assert.Null(play.Clip("botRight/playb"));
			play.Do("click rightb", "wait 30");
			Assert.Equal("BERINGAR", play.Text("topCenter", "namet"));
		});

		[Fact]
		public void Browsing_waits_for_the_stat_bars() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Garage();
			// The two clicks are sent with no wait between them. The name checked after them
			// depends on how the garage handles a click while the bars are still moving.
			play.Do("click rightb", "click rightb", "wait 30");
			Assert.Equal("ULISSE", play.Text("topCenter", "namet"));
		});

		[Fact]
		public void Unlocking_takes_the_cost_saves_it_and_too_few_coins_leave_a_car_locked() => Fresh.Run(() =>
		{
			// Starting with 40 coins: two unlocks leave 5. The third car costs more than 5, so it
			// stays locked, auto3 stays 0 and coins stay 5.
			var play = new Play("i coins 40");
			play.Garage();
			play.Do("click rightb", "wait 30", "click unlockb", "wait 30");
			// After an unlock the padlock inside botCenter plays to its fin label, while a search
			// from the stage root finds none.
			Assert.Equal("fin", play.Clip("botCenter").getChildByName<pumpkin.display.MovieClip>("candado").currentLabel);
			Assert.Null(play.Clip("candado"));
			Assert.Equal("", play.Text("botCenter", "costt"));
			Assert.NotNull(play.Clip("botRight/playb"));
			Assert.Contains("i auto1_creado 1", play.Saved);
			Assert.Equal(1, staticVars.autos[1].getUnlock());
			play.Do("click rightb", "wait 30", "click unlockb", "wait 30");
			Assert.Contains("i coins 5", play.Saved);
			// Coins show as three digits, as configStars pads them, so 5 shows as 005.
			Assert.Equal("005", play.Text("topRight", "puntost"));
			play.Do("click rightb", "wait 30", "click unlockb", "wait 30");
			Assert.Equal("BERINGAR  TURBO", play.Text("topCenter", "namet"));
			Assert.Equal("ini", play.Clip("candado").currentLabel);
			Assert.Null(play.Clip("botRight/playb"));
			Assert.Contains("i auto3_creado 0", play.Saved);
			Assert.Contains("i coins 5", play.Saved);
		});

		[Fact]
		public void Track_select_shows_best_score_and_stars_and_play_loads_the_track() => Fresh.Run(() =>
		{
			var play = new Play("i score_track1 1234; i stars_track1 3");
			play.Garage();
			play.Do("click botRight/playb", "wait 40");
			// The best score shows padded to eight digits, as configScore pads it.
			Assert.Equal("00001234", play.Text("starsContainer", "scoret"));
			Assert.Equal("finStars3", play.Clip("starsC/stars").currentLabel);
			Assert.False(play.Clip("starsC/stars").isPlaying);
			play.Do("click botRight/playb", "wait 10");
			// Playing the first listed track loads level index 4 with currentLevel 2 and 8 traffic
			// cars. The player car starts at waypoint 1.
			Assert.Equal(3 + 1, Application.loadedLevel);
			Assert.Equal(2, staticVars.currentLevel);
			Assert.Equal(8, staticVars.totalAutos);
			Assert.NotNull(GameObject.Find("auto8"));
			Assert.Equal(staticVars.pista01p[1], GameObject.Find("CAR RED INGAME(Clone)").transform.position);
		});

		[Fact]
		public void Pc_build_browses_tracks_1_3_4_6_and_plays_them_as_2_4_5_6() => Fresh.Run(() =>
		{
			var play = new Play("i score_track3 5678");
			play.Garage();
			play.Do("click botRight/playb", "wait 5");
			var selector = GameObject.Find("selectorPistas").renderer.material;
			string shown = selector.mainTexture.name;
			for (int i = 0; i < 4; i++)
			{
				play.Do("click rightb");
				shown += ", " + selector.mainTexture.name;
			}
			// Four right clicks from track 1 stop at track 6. The last click does not wrap, so
			// track 6 appears twice.
			Assert.Equal("track 1, track 3, track 4, track 6, track 6", shown);
			play.Do("click leftb", "click leftb");
			Assert.Equal("track 3", selector.mainTexture.name);
			Assert.Equal("00005678", play.Text("starsContainer", "scoret"));
			// The track shown as track 3 plays currentLevel 4 in scene pista04, while its best
			// score comes from score_track3.
			play.Do("click botRight/playb", "wait 10");
			Assert.Equal("pista04", SceneName());
			Assert.Equal(4, staticVars.currentLevel);
			Assert.Equal(12, staticVars.totalAutos);
			Assert.Contains("i numPlays 1", play.Saved);
		});

		static string SceneName()
		{
			// The scene number is the loaded level index minus 2; for example, index 6 gives
			// pista04.
			return "pista0" + (Application.loadedLevel - 2);
		}
	}
}
