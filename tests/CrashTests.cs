/*
 * Drives a race through the Play helper until the car hits a road border or a traffic car, then
 * checks the crash state the game keeps in staticVars: crash type, side, push vector, speed cut,
 * sound, sparks and camera shake. Each test runs under Fresh.Run, so it starts from new static
 * state. Each calls Race before driving, because the car and the path exist only after it.
 * IntoBorder is the shared way to force a border crash at a chosen speed.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class CrashTests
	{
		/// <summary>Steers off the road to one side (1 right, -1 left) until a border crash starts.</summary>
		static float IntoBorder(Play play, float side, float cruise = 0f)
		{
			float before = 0;
			play.Drive(600, () =>
			{
				// Points a and b lie just ahead of the car on the path; b minus a is the road's
				// heading.
				Vector3 a = staticVars.path.getPointOnPath(staticVars.porcentajeActual + 0.003f);
				Vector3 b = staticVars.path.getPointOnPath(staticVars.porcentajeActual + 0.004f);
				// The vector (b.z-a.z, 0, a.x-b.x) is the heading turned a quarter turn in the
				// ground plane. For a heading of +z, a=(0,0,0) and b=(0,0,1) give (1,0,0), so side
				// 1 aims 40 units toward +x and side -1 aims 40 units toward -x.
				return a + new Vector3(b.z - a.z, 0, a.x - b.x).normalized * (40 * side);
			}, () =>
			{
				// Once the crash flag is up the drive stops, so before keeps the speed of the last
				// frame before the crash cut it.
				if (staticVars.cambiarVelocidad) return true;
				before = staticVars.velocidadAuto;
				return false;
			}, cruise);
			return before;
		}

		[Fact]
		public void A_border_crash_slows_pushes_back_sparks_sounds_and_shakes_the_camera() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			play.Do("hold UpArrow");
			play.Drive(1200);
			Transform car = staticVars.carReal;
			Vector3 right = car.rotation * new Vector3(1, 0, 0);
			float before = IntoBorder(play, 1);
			Vector3 hit = car.position;
			var shake = GameObject.Find("Camara Ambiente").GetComponent<ShakeCamera>();
			Assert.Equal(4, staticVars.tipoChoque);
			// Here the push x is -6 for a right-side crash; the left-side crash in the next test
			// gets 5.
			Assert.Equal(-6f, staticVars.velVector.x);
			string printed = play.Do("wait 1");
			Assert.Equal("der", staticVars.lado);
			// A hit in this band keeps 65% of the speed. For example, before 50 expects 32.5, and
			// 32.3 to 32.7 passes.
			Assert.InRange(play.Car.velActual, before * 0.65f - 0.2f, before * 0.65f + 0.2f);
			Assert.Contains("sound: crash", printed);
			Assert.True(play.Car.particulasChoqueR.enableEmission);
			Assert.True(shake.Shaking);
			Assert.NotEqual(car.position, shake.transform.position);
			play.Do("wait 40");
			Assert.False(shake.Shaking);
			Assert.Equal(0f, staticVars.velVector.x);
			Assert.False(play.Car.particulasChoqueR.enableEmission);
			Vector3 moved = car.position - hit;
			// right was taken before the crash. A dot product below -3 means the car moved more
			// than 3 units against its right side, back toward the road.
			Assert.True(moved.x * right.x + moved.z * right.z < -3f);
		});

		[Fact]
		public void Border_crash_bands_follow_speed_and_side() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			play.Drive(600, cruise: 40f);
			float before = IntoBorder(play, -1, 40f);
			// Cruising at 40 keeps the speed in this band, where the crash is type 3 and keeps
			// 75%.
			Assert.InRange(before, 30f, 56f);
			Assert.Equal("izq", staticVars.lado);
			Assert.Equal(3, staticVars.tipoChoque);
			Assert.Equal(5f, staticVars.velVector.x);
			Assert.InRange(staticVars.velocidadAuto, before * 0.75f - 0.2f, before * 0.75f + 0.2f);

			play.Do("release UpArrow", "wait 60", "hold DownArrow");
			// Braking under 12 before the second crash puts it in the slow band: type 1, keeping
			// 90%.
			play.Drive(600, until: () => staticVars.velocidadAuto < 12f);
			play.Do("release DownArrow");
			before = IntoBorder(play, 1, 12f);
			Assert.InRange(before, 5f, 18f);
			Assert.Equal(1, staticVars.tipoChoque);
			Assert.InRange(staticVars.velocidadAuto, before * 0.9f - 0.2f, before * 0.9f + 0.2f);
		});
	
		[Fact]
		public void A_traffic_car_hit_from_behind_at_middle_speed_only_slows_the_player() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			play.Do("hold UpArrow");
			play.Drive(700);
			int target = -1;
			for (int i = 0; i < staticVars.totalAutos; i++)
				if (staticVars.speedAutos[i] == 250f && !staticVars.muerteAutos[i] && staticVars.porcentajeAutos[i] > staticVars.porcentajeActual) target = i;
			Transform pivot = GameObject.Find("auto" + (target + 1)).transform.FindChild("pivote");
			bool held = true;
			float before = 0;
			// Each frame the loop records the speed before stepping. It ends when enChoqueAuto
			// reaches 2, or after 3000 frames.
			for (int frame = 0; frame < 3000 && staticVars.enChoqueAuto != 2; frame++)
			{
				before = staticVars.velocidadAuto;
				// Holds the throttle below 45 and releases it at 45 or more. A key command is sent
				// only when that choice changes, which keeps the speed near 45.
				if (held != before < 45f) play.Do((held ? "release" : "hold") + " UpArrow");
				held = before < 45f;
				play.Drive(1, Play.Chase(pivot));
			}
			Assert.Equal("bot", staticVars.lado);
			Assert.Equal(3, staticVars.tipoChoque);
			Assert.InRange(staticVars.velocidadAuto, before * 0.65f - 0.2f, before * 0.65f + 0.2f);
			// The hit leaves the traffic car alive.
			Assert.False(staticVars.muerteAutos[target]);
		});
	}
}
