using System;
using System.IO;
using Host;
using pumpkin.display;
using pumpkin.text;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>Starts the game with its own PlayerPrefs file and plays it with typed commands.</summary>
	public class Play
	{
		readonly StringWriter output = new StringWriter();
		int read;
		public readonly string prefs = Path.Combine(Path.GetTempPath(), "drift-" + Guid.NewGuid().ToString("N") + ".prefs");
		public readonly Game game;

		public Play(string savedPrefs = null, string obb = null)
		{
			UnityEngine.Random.seed = 1;
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => File.Delete(prefs);
			if (savedPrefs != null) File.WriteAllText(prefs, savedPrefs.Replace("; ", "\n"));
			game = new Game(prefs, obb, output);
		}

		/// <summary>Runs the commands and gives back what they printed; a script's exception fails the test.</summary>
		public string Do(params string[] commands)
		{
			foreach (string command in commands) game.Command(command);
			string printed = output.ToString().Substring(read);
			read += printed.Length;
			Assert.DoesNotContain("exception:", printed);
			return printed;
		}

		public string Saved { get { return File.ReadAllText(prefs); } }

		public MovieClip Clip(string path) { return Game.stage.findClip(path); }

		public string Text(string clipPath, string field) { return Clip(clipPath).getChildByName<TextField>(field).text; }

		public string Menu()
		{
			return Do("wait 400", "click playb", "wait 40");
		}

		public string Garage()
		{
			return Menu() + Do("click botLeft/playb", "wait 30");
		}

		/// <summary>Plays the car at this garage position (0 first) and picks the PC track.</summary>
		public string Race(int trackClicks = 0)
		{
			string printed = Garage() + Do("click botRight/playb", "wait 5");
			for (int i = 0; i < trackClicks; i++) printed += Do("click rightb", "wait 2");
			printed += Do("click botRight/playb", "wait 10");
			if (Clip("closeb") != null) printed += Do("click closeb");
			return printed + Do("wait 210");
		}

		public CarControl Car { get { return staticVars.carReal.GetComponent<CarControl>(); } }

		/// <summary>Aims along the road, and at the target once it is near.</summary>
		public static Func<Vector3> Chase(Transform target)
		{
			return () => Vector3.Distance(target.position, staticVars.carReal.position) < 60f
				? target.position : staticVars.path.getPointOnPath(staticVars.porcentajeActual + 0.004f);
		}

		/// <summary>
		/// Steers as a player watching the road would: toward the path a little ahead of the car,
		/// or toward the given point. Stops early when until holds. With a cruise speed it also
		/// works the throttle to keep to it. Gives back what it printed.
		/// </summary>
		public string Drive(int frames, Func<Vector3> aim = null, Func<bool> until = null, float cruise = 0f)
		{
			string held = null;
			int from = read;
			for (int i = 0; i < frames && (until == null || !until()); i++)
			{
				if (cruise > 0f) Do((staticVars.velocidadAuto < cruise ? "hold" : "release") + " UpArrow");
				Transform car = staticVars.carReal;
				if (car != null)
				{
					Vector3 forward = car.rotation * new Vector3(0, 0, 1);
					Vector3 to = (aim != null ? aim() : staticVars.path.getPointOnPath(staticVars.porcentajeActual + 0.004f)) - car.position;
					float side = (forward.z * to.x - forward.x * to.z) / new Vector3(to.x, 0, to.z).magnitude;
					string wanted = side > 0.01f ? "RightArrow" : side < -0.01f ? "LeftArrow" : null;
					if (wanted != held)
					{
						if (held != null) Do("release " + held);
						if (wanted != null) Do("hold " + wanted);
						held = wanted;
					}
				}
				Do("wait 1");
			}
			if (held != null) Do("release " + held);
			return output.ToString().Substring(from, read - from);
		}
	}
}
