/*
 * Checks how the game boots. On desktop it goes straight to the splash level. On Android it first
 * looks for the expected obb file in the directory passed to Play and fetches it when absent
 * before loading the splash. Each Android test uses its own temporary directory and deletes it at
 * the end.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void Desktop_start_opens_the_splash() => Fresh.Run(() =>
		{
			var play = new Play();
			play.Do("wait 2");
			Assert.Equal(1, Application.loadedLevel);
			Assert.NotNull(play.Clip("webb"));
		});

		[Fact]
		public void Android_start_fetches_a_missing_obb_loads_it_then_opens_the_splash() => Fresh.Run(() =>
		{
			// A fresh directory name for each run keeps the obb check from seeing a file left
			// behind by another test.
			string dir = Path.Combine(Path.GetTempPath(), "drift-obb-" + Guid.NewGuid().ToString("N"));
			var play = new Play(obb: dir);
			string printed = play.Do("wait 1");
			Assert.Contains("llame al googleplayDownloaderfetchOBB", printed);
			Assert.Equal(0, Application.loadedLevel);
			printed = play.Do("wait 40");
			Assert.Contains("downloading file://" + dir, printed);
			Assert.True(File.Exists(Path.Combine(dir, "main.1.com.gamestudio.driftracing3d.obb")));
			Assert.Equal(1, Application.loadedLevel);
			Directory.Delete(dir, true);
		});

		[Fact]
		public void Android_start_with_the_obb_in_place_does_not_fetch_it() => Fresh.Run(() =>
		{
			string dir = Path.Combine(Path.GetTempPath(), "drift-obb-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			// Any content under the expected file name is enough for the start to skip the fetch.
			File.WriteAllText(Path.Combine(dir, "main.1.com.gamestudio.driftracing3d.obb"), "data");
			var play = new Play(obb: dir);
			string printed = play.Do("wait 40");
			Assert.DoesNotContain("fetchOBB", printed);
			Assert.Equal(1, Application.loadedLevel);
			Directory.Delete(dir, true);
		});
	}
}
