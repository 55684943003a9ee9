/*
 * Drives whole races to the goal and checks the end screen: the camera switch, the star count from
 * total time, what is written to the prefs file, and how results reappear on track select.
 * StarsFor gives the time bands the tests expect. Finish is the shared run-up; callers then
 * release the throttle and wait before they read the result clips.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class FinishTests
	{
		static int StarsFor(float seconds)
		{
			// Under 130 s gives 5 stars, 130 to under 140 gives 4, and 160 s or more gives 1. For
			// example, 155 s falls in the 150–160 band and gives 2.
			return seconds < 130 ? 5 : seconds < 140 ? 4 : seconds < 150 ? 3 : seconds < 160 ? 2 : 1;
		}

		static void Finish(Play play, float cruise)
		{
			play.Race();
			play.Do("hold UpArrow");
			// With cruise 0 Drive never touches the throttle, so the held UpArrow stays down for
			// the whole race. Cruise 70 caps the speed.
			play.Drive(15000, until: () => play.Car.ganaste, cruise: cruise);
			Assert.True(play.Car.ganaste);
		}

		[Fact]
		public void Goal_switches_to_the_end_camera_gives_stars_by_time_saves_them_and_track_select_shows_them() => Fresh.Run(() =>
		{
			var play = new Play();
			Finish(play, 0f);
			Assert.True(GameObject.Find("camaraEnd").camera.enabled);
			Assert.False(GameObject.Find("Camara Ambiente").camera.enabled);
			Assert.Contains("GANASTE", play.Do("release UpArrow", "wait 600"));
			Assert.False(play.Car.enabled);
			Assert.Equal("GOAL", play.Text("goalMC/mc/msg", "texto"));
			int stars = StarsFor(staticVars.tiempoTotalPista);
			Assert.Equal(staticVars.configScore(staticVars.score.ToString()), play.Text("mc/score", "texto"));
			Assert.Contains("i score_track1 " + (int)staticVars.score, play.Saved);
			Assert.Contains("i stars_track1 " + stars, play.Saved);
			// Fresh prefs start with 0 coins, so after one win the saved coins equal the stars
			// earned.
			Assert.Contains("i coins " + stars, play.Saved);
			play.Do("wait 100");
			// The goal clip has reached frame 49 by 100 frames after the results appear.
			Assert.Equal(49, play.Clip("goalMC/mc").currentFrame);
			Assert.Equal("finStars" + stars, play.Clip("mc/score/starsC/stars").currentLabel);
			Assert.False(play.Clip("mc/score/starsC/stars").isPlaying);
			string score = play.Text("mc/score", "texto");
			play.Do("click continueMC", "wait 30", "click botRight/playb", "wait 40");
			Assert.Equal(score, play.Text("starsContainer", "scoret"));
			Assert.Equal("finStars" + stars, play.Clip("starsC/stars").currentLabel);
		});

		[Fact]
		public void Best_score_and_stars_are_only_raised_coins_stop_at_999_and_retry_reloads() => Fresh.Run(() =>
		{
			// The seeded prefs hold 999 coins, a best score of 99999999 and 5 stars. The run
			// capped at 70 earns less, so each saved value must stay as it was.
			var play = new Play("i coins 999; i score_track1 99999999; i stars_track1 5");
			Finish(play, 70f);
			play.Do("release UpArrow", "wait 700");
			int stars = StarsFor(staticVars.tiempoTotalPista);
			Assert.True(stars < 5);
			Assert.Equal("finStars" + stars, play.Clip("mc/score/starsC/stars").currentLabel);
			Assert.Contains("i score_track1 99999999", play.Saved);
			Assert.Contains("i stars_track1 5", play.Saved);
			Assert.Contains("i coins 999", play.Saved);
			Assert.Equal(999f, staticVars.coins);
			play.Do("click retryMC", "wait 30");
			// Retry reloads level 4, the same index the track select loads in GarageTests. It
			// resets the timer text to 70 and the score to 0.
			Assert.Equal(4, Application.loadedLevel);
			Assert.Equal("70", play.Text("topCenter", "timet"));
			Assert.Equal(0f, staticVars.score);
		});

		[Fact]
		public void Share_on_the_results_opens_the_store_page_on_pc() => Fresh.Run(() =>
		{
			var play = new Play();
			Finish(play, 0f);
			play.Do("release UpArrow", "wait 700");
			string printed = play.Do("click msg/faceb");
			Assert.Contains("analytics: " + staticVars.gameName + "/Get On Google Play Button", printed);
			Assert.Contains("open url: http://www.gamestudio.example/android.php?", printed);
		});
	}
}
