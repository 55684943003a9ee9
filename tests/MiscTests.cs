/*
 * Groups checks that fit no single screen: car audio, camera setup, roadside props, lane sensors,
 * the padding helpers in staticVars and waypoint loading per level. The last two tests call
 * staticVars directly, without a Play. They rely on Fresh.Run to give them static state as a new
 * process has it.
 */
using System;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class MiscTests
	{
		static AudioSource Source(string name)
		{
			return GameObject.Find(name).GetComponent<AudioSource>();
		}

		[Fact]
		public void Car_sounds_engine_pitch_by_gear_skids_that_fade_out_and_crashes() => Fresh.Run(() =>
		{
			var play = new Play();
			string printed = play.Race() + play.Do("wait 1");
			Assert.Contains("sound: MainEngine", printed);
			AudioSource engine = Source("MainEngine");
			Assert.Equal(1f, engine.pitch);
			play.Do("hold UpArrow");
			play.Drive(1500);
			float speed = play.Car.velActual;
			// Pitch must be at most 1 + 1.2·speed/90 and no more than 0.4 below that. For example,
			// speed 90 allows 1.8 to 2.2.
			Assert.InRange(engine.pitch, 1f + 1.2f * speed / 90f - 0.4f, 1f + 1.2f * speed / 90f);

			// A brake tap with left held starts a skid, and skid3 is queued 0.6 s later.
			printed = play.Do("key DownArrow", "hold LeftArrow", "wait 1");
			Assert.Contains("sound: skid", printed);
			Assert.Contains("sound: skid3 (after 0.60 s)", printed);
			// Either skid1 or skid2 may play; the output tells which one did.
			AudioSource skid = Source(printed.Contains("skid1") ? "skid1" : "skid2");
			Assert.True(skid.isPlaying);
			play.Do("release LeftArrow", "key DownArrow", "wait 3");
			// After the keys are released the skid fades. 15 frames later it has stopped and its
			// volume is back at 1 for the next skid.
			Assert.True(skid.volume < 1f);
			play.Do("wait 15");
			Assert.False(skid.isPlaying);
			Assert.Equal(1f, skid.volume);
			string heard = play.Drive(15000, until: () => play.Car.ganaste);
			// The output of a full race must include all three crash sounds. Play seeds Random
			// with 1, so the run repeats the same way.
			for (int i = 1; i <= 3; i++) Assert.Contains("sound: crash" + i, heard);
		});

		[Fact]
		public void Cameras_look_at_the_cars_use_depth_and_orthographic_sorting() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Menu();
			Assert.Equal(TransparencySortMode.Orthographic, GameObject.Find("camara2DMenu").camera.transparencySortMode);
			Transform camera = GameObject.Find("camara1").transform;
			play.Do("wait 60");
			Vector3 looking = camera.rotation * new Vector3(0, 0, 1);
			Vector3 toCars = (GameObject.Find("cars").transform.position - camera.position).normalized;
			// Both vectors have length 1, so a difference under 0.01 means the camera points
			// straight at the cars group.
			Assert.True((looking - toCars).magnitude < 0.01f);
			play.Do("click botLeft/playb", "wait 30", "click botRight/playb", "wait 5", "click botRight/playb", "wait 10");
			Assert.Equal(DepthTextureMode.Depth, GameObject.Find("Camara Ambiente").camera.depthTextureMode);
		});

		[Fact]
		public void Roadside_props_are_cloned_at_the_markers() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Garage();
			play.Do("click botRight/playb", "wait 5", "click botRight/playb", "wait 10");
			Transform added = GameObject.Find("objectsAdded").transform;
			Transform markers = GameObject.Find("propMarkers").transform;
			// Each marker gets one clone at its exact position, with trees at even indexes and
			// signs at odd ones. createObjects is false afterward.
			Assert.Equal(markers.childCount, added.childCount);
			for (int i = 0; i < added.childCount; i++)
			{
				Assert.Equal(i % 2 == 0 ? "tree(Clone)" : "sign(Clone)", added.GetChild(i).name);
				Assert.Equal(markers.GetChild(i).position, added.GetChild(i).position);
			}
			Assert.False(GameObject.Find("props").GetComponent<addObjects>().createObjects);
		});

		[Fact]
		public void Lane_sensors_see_traffic_beside_the_car() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Race();
			var sensors = new[] { GameObject.Find("detectaIzq").GetComponent<coliderDetectaAuto>(), GameObject.Find("detectaDer").GetComponent<coliderDetectaAuto>() };
			coliderDetectaAuto busy = null;
			play.Do("hold UpArrow");
			// The assignment inside until keeps the first sensor that reports busy. The next drive
			// waits for that same sensor to clear.
			play.Drive(6000, until: () => (busy = Array.Find(sensors, s => !s.libre)) != null);
			Assert.NotNull(busy);
			play.Drive(600, until: () => busy.libre);
			Assert.True(busy.libre);
		});

		[Fact]
		public void Score_and_star_padding_and_sub_arrays() => Fresh.Run(() =>
		{
			// configScore pads to eight digits and leaves an empty string or a longer string
			// unchanged. configStars pads to three digits.
			Assert.Equal("00000042", staticVars.configScore("42"));
			Assert.Equal("", staticVars.configScore(""));
			Assert.Equal("123456789", staticVars.configScore("123456789"));
			Assert.Equal("007", staticVars.configStars("7"));
			Assert.Equal("1234", staticVars.configStars("1234"));
			// SubArray takes a start and a length: (1, 2) on [1, 2, 3, 4] gives [2, 3]. A length
			// running past the end throws.
			Assert.Equal(new[] { 2, 3 }, new[] { 1, 2, 3, 4 }.SubArray(1, 2));
			Assert.Empty(new[] { 1 }.SubArray(0, 0));
			Assert.ThrowsAny<ArgumentException>(() => new[] { 1, 2 }.SubArray(1, 2));
		});

		[Fact]
		public void Levels_2_and_3_load_each_others_waypoints_and_other_levels_none() => Fresh.Run(() =>
		{
			staticVars.currentLevel = 2;
			staticVars.inicializaPista();
			// Level 2 loads 458 waypoints, and the path starts at the first one. Level 3 loads
			// 467.
			Assert.Equal(458, staticVars.pista01p.Length);
			Assert.Equal(new Vector3(-79.20923f, 55.033936f, 39.422012f), staticVars.pista01p[0]);
			Assert.Equal(staticVars.pista01p[0], staticVars.path.getPointOnPath(0f));
			staticVars.currentLevel = 3;
			staticVars.inicializaPista();
			Assert.Equal(467, staticVars.pista01p.Length);
			GoSpline loaded = staticVars.path;
			staticVars.currentLevel = 7;
			staticVars.inicializaPista();
			// For level 7 the path keeps the very same object as before.
			Assert.Same(loaded, staticVars.path);
		});
	}
}
