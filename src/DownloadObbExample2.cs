/*
 * Off Android this loads level 1 at once. On Android it finds the expansion storage path, asks for
 * the main OBB to be fetched if absent, then a coroutine polls until the OBB exists, loads it
 * through the WWW cache and opens level 1. If no storage path is found, nothing further happens.
 */
using UnityEngine;
using System.Collections;

public class DownloadObbExample2 : MonoBehaviour
{
    private string mainPath;
    private string expPath;
    private bool downloadStarted = false;

    // Use this for initialization
    void Start()
    {
        if (!GooglePlayDownloader.RunningOnAndroid())
        {
            Application.LoadLevel(1);
            return;
        }

        expPath = GooglePlayDownloader.GetExpansionFilePath();
        if (expPath == null)
        {
            Debug.Log("External storage is not available!");
        }
        else
        {
            mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
            if (mainPath == null) {
				Debug.Log ("es nulo la wea, me traigo el obb de google");
                GooglePlayDownloader.FetchOBB();
			    Debug.Log ("llame al googleplayDownloaderfetchOBB");
            }
            Debug.Log("el expPATH!!  rq po!!! " + expPath);
            StartCoroutine(CoroutineLoadLevel());
            Debug.Log ("llame a la coroutine");
        }
    }

    protected IEnumerator CoroutineLoadLevel()
    {
        // Wait for download of APK expansion files (OBB) to complete. 
        do
        {
            // Polls every half second with no timeout until the main OBB path appears.
            yield return new WaitForSeconds(0.5f);
            mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
            Debug.Log("waiting mainPath " + mainPath);

        } while (mainPath == null);

        // Start the download/load process
        if (!downloadStarted)
        {
            downloadStarted = true;
            string uri = "file://" + mainPath;
            Debug.Log("downloading " + uri);
            // Loads the local OBB with version 0; level 1 is opened only if the load reports no
            // error.
            WWW www = WWW.LoadFromCacheOrDownload(uri, 0);
            yield return www;
            if (www.error != null)
            {
                Debug.Log("wwww error " + www.error);
            }
            else {
                Debug.LogError(Application.levelCount + " asdasdasdasfa  " + mainPath);
                Application.LoadLevel(1);
            }
        }
    }


}
