/*
 * Reads --prefs and --obb as option-value pairs, printing usage and returning 2 on anything else,
 * then passes each line of standard input to Game until input ends or the game quits.
 */
using System;

namespace Host
{
	/// <summary>dotnet run --project Host -- [--prefs FILE] [--obb DIR], then typed commands.</summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			string prefs = "playerprefs.prefs", obb = null;
			for (int i = 0; i < args.Length; i += 2)
			{
				if (args[i] == "--prefs" && i + 1 < args.Length) prefs = args[i + 1];
				else if (args[i] == "--obb" && i + 1 < args.Length) obb = args[i + 1];
				else
				{
					Console.Error.WriteLine("usage: Host [--prefs FILE] [--obb DIR]");
					return 2;
				}
			}
			var game = new Game(prefs, obb, Console.Out);
			string line;
			while (!game.ended && (line = Console.ReadLine()) != null) game.Command(line);
			return 0;
		}
	}
}
