// Stand-in for the Google Analytics plug-in (not its code): the instance lives from the first
// scene on, and each screen that the game logs prints one line instead of being sent.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Start()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void LogScreen(string title)
	{
		Engine.Print("analytics: " + title);
	}
}
