/*
 * Turns typed command lines into engine input and frame steps. The constructor sets the engine's
 * output, preferences file and expansion folder, registers the scenes and builds scene 0 before
 * any frame runs. Only wait and key advance frames; the other verbs change state or dispatch
 * events at once. A bad number or key name ends as a printed FormatException, so the session goes
 * on.
 */
using System;
using System.IO;
using pumpkin.display;
using pumpkin.events;
using UnityEngine;

namespace Host
{
	/// <summary>Starts the game at scene 0 and runs the typed commands against it.</summary>
	public class Game
	{
		public Game(string prefsFile, string obbDir, TextWriter output)
		{
			Engine.output = output;
			PlayerPrefs.path = prefsFile;
			GooglePlayDownloader.expansionFilePath = obbDir;
			Scenes.Register();
			Engine.LoadLevelNow(0);
		}

		public bool ended { get { return Engine.quitRequested; } }

		/// <summary>The stage of the overlay camera that the current scene's scripts named.</summary>
		public static Stage stage
		{
			get
			{
				GameObject camera = GameObject.Find(MovieClipOverlayCameraBehaviour.overlayCameraName);
				MovieClipOverlayCameraBehaviour overlay = camera == null ? null : camera.GetComponent<MovieClipOverlayCameraBehaviour>();
				return overlay == null ? null : overlay.stage;
			}
		}

		public void Command(string line)
		{
			try
			{
				Run(line);
			}
			catch (FormatException e)
			{
				Engine.Print(e.Message);
			}
		}

		void Run(string line)
		{
			// Splits at the first space only: "click a b" gives verb click and argument "a b"; a
			// blank line gives the empty verb.
			string[] words = line.Trim().Split(new[] { ' ' }, 2);
			string argument = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "":
					break;
				case "wait":
					// A count of 0 or less runs no frame, and the loop stops as soon as a quit is
					// requested.
					for (int n = int.Parse(argument); n > 0 && !ended; n--) Engine.Frame();
					break;
				// A tap: one frame pressed so GetKeyDown fires, then one frame released so
				// GetKeyUp fires.
				case "key":
					Engine.Press(Key(argument));
					Engine.Frame();
					Engine.Release(Key(argument));
					Engine.Frame();
					break;
				case "hold":
					Engine.Press(Key(argument));
					break;
				case "release":
					Engine.Release(Key(argument));
					break;
				case "click":
					Mouse(argument, MouseEvent.MOUSE_DOWN, MouseEvent.MOUSE_UP, MouseEvent.CLICK);
					break;
				case "down":
					Mouse(argument, MouseEvent.MOUSE_DOWN);
					break;
				case "up":
					Mouse(argument, MouseEvent.MOUSE_UP);
					break;
				case "show":
					Stage shown = stage;
					Engine.Print(shown == null ? "(no stage)" : shown.describe().TrimEnd());
					break;
				case "suspend":
					Engine.SendApplicationPause(true);
					break;
				case "resume":
					Engine.SendApplicationPause(false);
					break;
				case "quit":
					Engine.quitRequested = true;
					break;
				default:
					Engine.Print("unknown command: " + line.Trim());
					break;
			}
		}

		/// <summary>
		/// Matches names without regard to case, so "space" gives KeyCode.Space.
		/// </summary>
		static KeyCode Key(string name)
		{
			KeyCode key;
			if (!Enum.TryParse(name, true, out key)) throw new FormatException("unknown key: " + name);
			return key;
		}

		static void Mouse(string path, params string[] types)
		{
			Stage shown = stage;
			MovieClip clip = shown == null ? null : shown.findClip(path);
			if (clip == null)
			{
				Engine.Print("no visible clip: " + path);
				return;
			}
			// Down, up and click go out in the same frame, each through Engine.Call, so a failing
			// handler is printed and the remaining events still run.
			foreach (string type in types)
				Engine.Call(() => clip.dispatchEvent(new MouseEvent(type) { target = clip }));
		}
	}
}
