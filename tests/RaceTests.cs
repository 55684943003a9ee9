/*
 * Drives the race scene through scripted input with Play and checks game state after each step:
 * the first-play tutorial and countdown, keyboard and touch driving with the HUD readouts, pause,
 * the exit dialog, and restart or back from the race options. Each test runs inside Fresh.Run,
 * builds a Play, reaches the garage or the race with Garage() or Race(), and then sends commands
 * to Do, whose returned string holds what was printed while they ran. Assertions read the shared
 * statics in staticVars together with named clips and texts.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class RaceTests
	{
		[Fact]
		public void First_plays_show_the_tutorial_before_the_countdown_releases_the_car() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Garage();
			// The play button is clicked twice with a short wait between. On a first play the
			// tutorial is then up, with the countdown clip McReady held on frame 1.
			play.Do("click botRight/playb", "wait 5", "click botRight/playb", "wait 100");
			Assert.NotNull(play.Clip("mc_tutorial/nextb"));
			Assert.Equal(1, play.Clip("McReady").currentFrame);
			var car = GameObject.Find("car").GetComponent<CarControl>();
			// The car's control stays disabled for as long as the countdown has not finished.
			Assert.False(car.enabled);
			play.Do("click nextb", "wait 100");
			Assert.Null(play.Clip("mc_tutorial"));
			// Dismissing the tutorial lets McReady run, so 100 waits later it sits between frames
			// 40 and 60 while the car is still held.
			Assert.InRange(play.Clip("McReady").currentFrame, 40, 60);
			Assert.False(car.enabled);
			// The start message is printed once the countdown finishes. At that point its clip is
			// gone and the car is enabled.
			Assert.Contains("INICIANDO CARRERA", play.Do("wait 110"));
			Assert.Null(play.Clip("McReady"));
			Assert.True(car.enabled);
		});

		[Fact]
		public void From_the_third_play_on_the_countdown_starts_at_once() => Fresh.Run(() =>
		{
			// Seeding numPlays with 2 makes this run a later play, so no tutorial appears and the
			// countdown runs straight through.
			var play = new Play("i numPlays 2");
			play.Garage();
			play.Do("click botRight/playb", "wait 5", "click botRight/playb", "wait 10");
			Assert.Null(play.Clip("mc_tutorial"));
			Assert.Contains("INICIANDO CARRERA", play.Do("wait 200"));
		});

		[Fact]
		public void Driving_throttle_brake_steer_drift_and_the_hud() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			play.Do("hold UpArrow", "wait 900");
			// velocidadAuto is the raw speed. The HUD scales it by 220/75 and rounds up, so 60
			// shows as "176".
			float speed = staticVars.velocidadAuto;
			Assert.InRange(speed, 40f, 90f);
			Assert.Equal(Mathf.CeilToInt(speed / 75f * 220f).ToString("000"), play.Text("topLeft", "speedt"));
			Assert.Equal("km/h", play.Text("topLeft", "tipot"));
			// The gauge is split over two clips. velMC sits at frame 16, and velMC2 takes the rest
			// of floor(31/90·speed + 1); at a speed of 60 that is 21, leaving 5.
			Assert.Equal(16, play.Clip("velMC").currentFrame);
			Assert.Equal(Mathf.FloorToInt(31f / 90f * speed + 1) - 16, play.Clip("velMC2").currentFrame);
			// The clock counts up while timet counts down from 70, as the restart test shows, so
			// 14 elapsed leaves 56.
			Assert.Equal("00'14", play.Text("topLeft", "totaltiempot"));
			Assert.Equal("56", play.Text("topCenter", "timet"));

			float yaw = staticVars.carReal.eulerAngles.y;
			play.Do("hold LeftArrow", "wait 30", "release LeftArrow", "wait 1");
			Assert.InRange(Mathf.Abs(yaw - staticVars.carReal.eulerAngles.y), 5f, 40f);

			// Tapping DownArrow while steering right starts a drift and the skid sound. Releasing
			// the steer and tapping DownArrow again ends it.
			string printed = play.Do("key DownArrow", "hold RightArrow", "wait 2");
			Assert.True(staticVars.enDerrape);
			Assert.Contains("sound: skid", printed);
			play.Do("release RightArrow", "wait 1", "key DownArrow", "wait 1");
			Assert.False(staticVars.enDerrape);

			play.Do("release UpArrow", "wait 60");
			float coasting = staticVars.velocidadAuto;
			Assert.True(coasting < speed);
			play.Do("hold DownArrow", "wait 60");
			// Braking over 60 waits must lose more than two thirds of what coasting lost over the
			// same span, so a coasting drop of 6 requires a braking drop of more than 4.
			Assert.True(coasting - staticVars.velocidadAuto > 2 * (speed - coasting) / 3);
		});

		[Fact]
		public void Touch_pads_steer_and_brake() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			play.Do("hold UpArrow", "wait 300");
			float speed = staticVars.velocidadAuto;
			// Holding the right brake pad cuts speed by more than 5. Releasing it zeroes
			// touchFrenoDer, and the held throttle then recovers speed.
			play.Do("down botRight/frenoderb", "wait 60");
			float braked = staticVars.velocidadAuto;
			Assert.True(braked < speed - 5);
			play.Do("up botRight/frenoderb", "wait 60");
			Assert.Equal(0, staticVars.touchFrenoDer);
			Assert.True(staticVars.velocidadAuto > braked + 2);
			float yaw = staticVars.carReal.eulerAngles.y;
			play.Do("down botLeft/izqb", "wait 20");
			// touchIzq reads 2 while the left pad is held and 0 after release. The yaw falls by 5
			// to 60 degrees.
			Assert.Equal(2, staticVars.touchIzq);
			play.Do("up botLeft/izqb", "wait 1");
			Assert.Equal(0, staticVars.touchIzq);
			Assert.InRange(yaw - staticVars.carReal.eulerAngles.y, 5f, 60f);
		});

		[Fact]
		public void Pause_freezes_the_race_under_the_options_and_close_resumes_it() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			// P sets timeScale to 0, so after 200 waits the car position and the clock are
			// unchanged and the title clip shows frame 2.
			play.Do("hold UpArrow", "wait 120", "key P");
			Vector3 where = staticVars.carReal.position;
			string clock = play.Text("topLeft", "totaltiempot");
			play.Do("wait 200");
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(where, staticVars.carReal.position);
			Assert.Equal(clock, play.Text("topLeft", "totaltiempot"));
			Assert.Equal(2, play.Clip("titulo").currentFrame);
			// speedb switches the unit to mp/h. After close, the readout is the km/h formula
			// multiplied by 0.6213712.
			play.Do("click speedb");
			Assert.Equal("mp/h", play.Text("topLeft", "tipot"));
			play.Do("click topRight/closeb", "wait 2");
			Assert.Equal(Mathf.CeilToInt(staticVars.velocidadAuto / 75f * 220f * 0.6213712f).ToString("000"), play.Text("topLeft", "speedt"));
			Assert.Equal(1f, Time.timeScale);
			Assert.NotEqual(where, staticVars.carReal.position);
			play.Do("click pauseb");
			Assert.NotNull(play.Clip("restartb"));
		});

		[Fact]
		public void Escape_opens_the_exit_dialog_no_resumes_with_more_games_yes_quits() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			play.Do("key Escape");
			Assert.Equal(0f, Time.timeScale);
			// Escape opens the exit dialog and stops time. "No" closes it, resumes time and prints
			// an open url line.
			Assert.Contains("open url: http://www.games.example/android.php", play.Do("click nob"));
			Assert.Null(play.Clip("exit"));
			Assert.Equal(1f, Time.timeScale);
			// The second Escape closes the dialog again.
			play.Do("key Escape", "key Escape");
			Assert.Null(play.Clip("exit"));
			play.Do("key Escape", "click yesb");
			Assert.True(play.game.ended);
		});

		[Fact]
		public void Race_options_restart_the_race_or_go_back_to_the_menu() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			// Restart reloads level 4, puts the timer back to 70 and places a new red car clone at
			// pista01p[1]. Back from the options loads level 2, the menu with its options button.
			play.Do("hold UpArrow", "wait 300", "release UpArrow", "click pauseb", "click restartb", "wait 2");
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(4, Application.loadedLevel);
			Assert.Equal("70", play.Text("topCenter", "timet"));
			Assert.Equal(staticVars.pista01p[1], GameObject.Find("CAR RED INGAME(Clone)").transform.position);
			play.Do("wait 220", "click pauseb", "click backb", "wait 2");
			Assert.Equal(2, Application.loadedLevel);
			Assert.NotNull(play.Clip("optionsb"));
		});
	}
}
