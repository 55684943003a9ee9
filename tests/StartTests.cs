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
			string printed = play.Do("wait 2");
			Assert.Equal(1, Application.loadedLevel);
			Assert.NotNull(play.Clip("webb"));
			Assert.DoesNotContain("exception", printed);
		});
	}
}
