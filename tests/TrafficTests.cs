/*
 * Checks the traffic cars that share the road with the player: where they appear, the score for
 * passing them, how a hard ram takes a car out and brings it back, and lane changes or slowdowns
 * behind slower cars. Cars are read through staticVars arrays indexed from 0, namely
 * porcentajeAutos for progress, muerteAutos for knocked-out cars and carrilAutos for the lane.
 * Their scene objects are named auto1, auto2 and so on.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class TrafficTests
	{
		/// <summary>
		/// These are the x offsets that every car's pivot must match exactly.
		/// </summary>
		static readonly float[] lanes = { -8.549326f, -3.29124f, 2.57067f, 7.969512f };

		/// <summary>
		/// Maps a zero-based car index to its pivote child, so car 0 is auto1.
		/// </summary>
		static Transform Pivot(int car)
		{
			return GameObject.Find("auto" + (car + 1)).transform.FindChild("pivote");
		}

		/// <summary>The nearest live traffic car ahead of the player, or -1.</summary>
		static int Ahead()
		{
			// Picks the alive car with the smallest progress more than 0.004 past the player, or
			// -1 if none qualifies. With the player at 0.2 and cars at 0.203, 0.25 and 0.22, it
			// picks 0.22, because 0.203 falls within the margin.
			int found = -1;
			for (int i = 0; i < staticVars.totalAutos; i++)
				if (!staticVars.muerteAutos[i] && staticVars.porcentajeAutos[i] > staticVars.porcentajeActual + 0.004f
					&& (found < 0 || staticVars.porcentajeAutos[i] < staticVars.porcentajeAutos[found])) found = i;
			return found;
		}

		[Fact]
		public void Traffic_appears_ahead_in_lanes_and_passing_it_scores() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			play.Do("hold UpArrow", "wait 60");
			for (int i = 0; i < staticVars.totalAutos; i++)
			{
				// Shortly after the start, every car sits between 0.01 and 0.095 of progress ahead
				// and on one of the lanes.
				Assert.InRange(staticVars.porcentajeAutos[i] - staticVars.porcentajeActual, 0.01f, 0.095f);
				Assert.Contains(Pivot(i).localPosition.x, lanes);
			}
			play.Drive(3000, until: () => staticVars.score > 0);
			string printed = play.Do("wait 1");
			// The first pass awards one of two scores. scoret shows it as formatted by
			// configScore, and the first pass clip plays from its ini label.
			Assert.True(staticVars.score == 5243 || staticVars.score == 37127);
			Assert.Equal(staticVars.configScore(staticVars.score.ToString()), play.Text("topRight", "scoret"));
			Assert.True(staticVars.passMC[0].isPlaying);
			Assert.Equal("ini", staticVars.passMC[0].currentLabel);
		});

		[Fact]
		public void Cars_given_the_same_appearance_offset_still_come_back_one_after_another() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			// All cars get the same aparicion, and the test checks that more than three are still
			// alive after 6000 steps.
			for (int i = 0; i < staticVars.totalAutos; i++) GameObject.Find("auto" + (i + 1)).GetComponent<siguePath>().aparicion = 0.03f;
			play.Do("hold UpArrow");
			play.Drive(6000);
			int alive = 0;
			for (int i = 0; i < staticVars.totalAutos; i++) if (!staticVars.muerteAutos[i]) alive++;
			Assert.True(alive > 3);
		});

		[Fact]
		public void A_car_rammed_hard_spins_away_fades_and_comes_back_later() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			play.Do("hold UpArrow");
			play.Drive(1500);
			int target = Ahead();
			Transform car = GameObject.Find("auto" + (target + 1)).transform;
			var fade = car.GetComponent<siguePath>().materialT;
			// Chasing the target's pivot until the car is knocked out must register crash type 4.
			play.Drive(1200, Play.Chase(Pivot(target)), () => staticVars.muerteAutos[target]);
			Assert.Equal(4, staticVars.tipoChoque);
			play.Do("release UpArrow", "wait 30");
			// Thirty waits later the car is fading and spun. Within 90 more it prints "fin
			// muerte", turns opaque and straightens, and it later revives ahead of the player.
			Assert.True(fade.color.a < 1f);
			Assert.NotEqual(0f, Pivot(target).localEulerAngles.y);
			Assert.Contains("fin muerte", play.Do("wait 90"));
			Assert.Equal(1f, fade.color.a);
			Assert.Equal(0f, Pivot(target).localEulerAngles.y);
			play.Drive(600, until: () => !staticVars.muerteAutos[target]);
			Assert.False(staticVars.muerteAutos[target]);
			Assert.True(staticVars.porcentajeAutos[target] > staticVars.porcentajeActual);
		});
	
		[Fact]
		public void Traffic_behind_a_slower_car_moves_one_lane_over_or_slows_down_then_speeds_up() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			float[] lane = new float[staticVars.totalAutos];
			bool[] alive = new bool[staticVars.totalAutos];
			int moves = 0;
			bool slowed = false, restored = false;
			// Runs without throttle until a speed restore and more than two lane moves have been
			// seen, or until 12000 steps pass.
			for (int frame = 0; frame < 12000 && !(restored && moves > 2); frame++)
			{
				string printed = play.Do("wait 1");
				slowed |= printed.Contains("cambie la velocidad!!");
				// A restore message counts only after a slowdown message has appeared, either
				// earlier or in the same step.
				restored |= slowed && printed.Contains("LA DEVOLVI!!!");
				for (int i = 0; i < lane.Length; i++)
				{
					// A lane change counts only for a car alive in both the previous and the
					// current step, so revivals are ignored. Each change must be a single lane
					// step within 0 to 3. lane and alive start as 0 and false, so the first step
					// records without counting.
					if (alive[i] && !staticVars.muerteAutos[i] && staticVars.carrilAutos[i] != lane[i])
					{
						Assert.Equal(1f, Mathf.Abs(staticVars.carrilAutos[i] - lane[i]));
						Assert.InRange(staticVars.carrilAutos[i], 0f, 3f);
						moves++;
					}
					lane[i] = staticVars.carrilAutos[i];
					alive[i] = !staticVars.muerteAutos[i];
				}
			}
			Assert.True(moves > 2);
			Assert.True(restored);
		});
	}
}
