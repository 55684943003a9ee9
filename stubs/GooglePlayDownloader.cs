// Stand-in for the Google Play OBB downloader plug-in (not its code). The game counts as running
// on Android only when expansionFilePath names a folder (the Host's --obb DIR); FetchOBB writes
// the main expansion file there in place of the store's download.
using System.IO;

public static class GooglePlayDownloader
{
	const string mainObbName = "main.1.com.gamestudio.driftracing3d.obb";

	public static string expansionFilePath;

	public static bool RunningOnAndroid() { return expansionFilePath != null; }

	public static string GetExpansionFilePath() { return expansionFilePath; }

	public static string GetMainOBBPath(string expansionFilePath)
	{
		string path = Path.Combine(expansionFilePath, mainObbName);
		return File.Exists(path) ? path : null;
	}

	public static void FetchOBB()
	{
		Directory.CreateDirectory(expansionFilePath);
		File.WriteAllText(Path.Combine(expansionFilePath, mainObbName), "expansion data");
	}
}
