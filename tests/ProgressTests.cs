/*
 * Checks race rules that play out over time: steering right after the countdown, the guide object
 * that follows progress and blocks turning, checkpoints that add time, and the time-out, with or
 * without a later checkpoint. Distance measures on the ground plane from a point two units ahead
 * of the car to a named object. The checkpoint tests use it to stage the car at set ranges.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ProgressTests
	{
		static float Flat(Vector3 d)
		{
			// Height is dropped, so slopes do not change the distance.
			return new Vector3(d.x, 0, d.z).magnitude;
		}

		static float Distance(string name)
		{
			Transform car = staticVars.carReal;
			return Flat(GameObject.Find(name).transform.position - (car.position + car.rotation * new Vector3(0, 0, 2)));
		}

		[Fact]
		public void Right_after_the_countdown_steering_follows_the_keys_and_position_6_is_finished() => Fresh.Run(() =>
		{
			var play = new Play();
			// Three right clicks on track select reach the track shown as track 6, which plays
			// currentLevel 6.
			play.Race(3);
			Assert.Equal(6, staticVars.currentLevel);
			play.Do("hold UpArrow", "wait 20");
			float yaw = staticVars.carReal.eulerAngles.y;
			play.Do("hold LeftArrow", "wait 10", "release LeftArrow", "wait 1");
			// Ten frames of left turn lower the yaw by 5 to 20 degrees. The check assumes the yaw
			// does not wrap past 0 or 360 here.
			Assert.InRange(staticVars.carReal.eulerAngles.y - yaw, -20f, -5f);
			yaw = staticVars.carReal.eulerAngles.y;
			play.Do("hold RightArrow", "wait 10", "release RightArrow", "wait 1");
			Assert.InRange(staticVars.carReal.eulerAngles.y - yaw, 5f, 20f);
			play.Drive(15000, until: () => play.Car.ganaste);
			Assert.True(play.Car.ganaste);
		});

		[Fact]
		public void The_guide_follows_the_car_as_progress_and_limits_steering_where_it_touches() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			play.Do("hold UpArrow");
			play.Drive(700);
			Transform limit = GameObject.Find("limite").transform;
			// The guide stays 2 to 8 units from the car and within 2 units of the path point at
			// the current progress.
			Assert.InRange(Flat(limit.position - staticVars.carReal.position), 2f, 8f);
			Assert.InRange(Flat(limit.position - staticVars.path.getPointOnPath(staticVars.porcentajeActual)), 0f, 2f);

			play.Do("release UpArrow", "hold DownArrow", "wait 400");
			Assert.Equal(0f, staticVars.velocidadAuto);
			// With the car stopped, the flag is set and progress stays frozen through the next 120
			// frames.
			Assert.True(staticVars.detenerColiderLimite);
			float progress = staticVars.porcentajeActual;
			play.Do("wait 120");
			Assert.Equal(progress, staticVars.porcentajeActual);

			// Drives forward, turns left at length, then stops. sinGiro becomes 2, and a left tap
			// now moves the yaw by +2 to +10, the opposite sign of a free left turn.
			play.Do("release DownArrow", "hold UpArrow", "wait 60", "release UpArrow", "hold LeftArrow", "wait 200", "release LeftArrow", "hold DownArrow", "wait 400", "release DownArrow");
			Assert.Equal(2, staticVars.sinGiro);
			float yaw = staticVars.carReal.eulerAngles.y;
			play.Do("hold LeftArrow", "wait 4", "release LeftArrow", "wait 1");
			Assert.InRange(staticVars.carReal.eulerAngles.y - yaw, 2f, 10f);
		});

		[Fact]
		public void A_checkpoint_adds_45_seconds() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			play.Do("hold UpArrow");
			play.Drive(4000, until: () => play.Clip("checkPoint") != null);
			Assert.True(Distance("checkpoint1") < 30f);
			// The label reads +45 sec. After 70 frames the timer is 43 to 45 above its earlier
			// value, because part of the 45 seconds has already run out.
			Assert.Equal("+45 sec", play.Text("checkPoint/extraTime", "texto"));
			int left = int.Parse(play.Text("topCenter", "timet"));
			play.Do("wait 70");
			Assert.InRange(int.Parse(play.Text("topCenter", "timet")), left + 43, left + 45);
			play.Do("wait 60");
			// The checkpoint clip is gone within 130 frames of appearing.
			Assert.Null(play.Clip("checkPoint"));
		});

		[Fact]
		public void Time_out_ends_the_race_with_game_over_once_the_car_stops() => Fresh.Run(() =>
		{
			var play = new Play("i coins 4");
			play.Race();
			UniSwfControl hud = GameObject.Find("camara2D").GetComponent<UniSwfControl>();
			// At cruise 30 the timer runs out while the car is still moving above 20. The car
			// stays enabled, and game over comes only once the car has stopped, within the next
			// 400 frames.
			play.Drive(5000, until: () => hud.lose, cruise: 30f);
			Assert.True(play.Car.enabled);
			Assert.True(staticVars.velocidadAuto > 20f);
			Assert.Null(play.Clip("goalMC"));
			Assert.Contains("PERDISTE REAL", play.Do("wait 400"));
			Assert.False(play.Car.enabled);
			Assert.Equal("GAME OVER", play.Text("goalMC/mc/msg", "texto"));
			play.Do("wait 200");
			Assert.Equal(49, play.Clip("goalMC/mc").currentFrame);
			Assert.Equal("finStars0", play.Clip("mc/score/starsC/stars").currentLabel);
			// A loss adds no coins to the 4 in the seeded prefs.
			Assert.Contains("i coins 4", play.Saved);
			Assert.Contains("utm_source=moreGames_Button", play.Do("click moreGamesMC"));
			Assert.Contains("utm_source=lantavik_logo", play.Do("click lantavikMC/lantavikb"));
			play.Do("click continueMC", "wait 30");
			// Continue goes back to level 2 with the first car shown.
			Assert.Equal(2, Application.loadedLevel);
			Assert.Equal("BERINGAR", play.Text("topCenter", "namet"));
		});

		[Fact]
		public void A_checkpoint_reached_after_the_time_out_revives_the_race() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			play.Do("hold UpArrow");
			// Staging: drive to within 200 of the checkpoint, brake under 12, creep to within 56,
			// stop, then wait until the timer reads 05.
			play.Drive(4000, until: () => Distance("checkpoint1") < 200f);
			play.Do("release UpArrow", "hold DownArrow");
			play.Drive(600, until: () => staticVars.velocidadAuto < 12f);
			play.Do("release DownArrow");
			play.Drive(1000, until: () => Distance("checkpoint1") < 56f, cruise: 12f);
			play.Do("release UpArrow", "hold DownArrow");
			play.Drive(300, until: () => staticVars.velocidadAuto == 0f);
			play.Do("release DownArrow");
			play.Drive(3000, until: () => play.Text("topCenter", "timet") == "05");
			Assert.Null(play.Clip("checkPoint"));
			// Records the body's z angle, so the test can check that the revive leaves it within
			// 0.1 of this value.
			float pitch = play.Car.carroseria.transform.localEulerAngles.z;
			play.Do("hold UpArrow");
			UniSwfControl hud = GameObject.Find("camara2D").GetComponent<UniSwfControl>();
			play.Drive(600, until: () => hud.lose);
			Assert.True(hud.lose);
			// Tapping the brake after the time out; the checkpoint comes on the frame after a release.
			bool held = true;
			// The until lambda runs once per frame before the step. Here it doubles as the brake
			// input, switching DownArrow each frame until the checkpoint clip appears.
			play.Drive(600, until: () => { play.Do((held ? "release" : "hold") + " DownArrow"); held = !held; return play.Clip("checkPoint") != null; });
			Assert.False(held);
			Assert.False(hud.lose);
			play.Do("wait 200");
			Assert.InRange(play.Car.carroseria.transform.localEulerAngles.z, pitch - 0.1f, pitch + 0.1f);
			Assert.True(play.Car.enabled);
			Assert.True(staticVars.velocidadAuto > 5f);
			// After the revive the car moves again and the timer reads 38 to 45.
			Assert.InRange(int.Parse(play.Text("topCenter", "timet")), 38, 45);
		});
	}
}
