/*
 * Waits until ObbAuthorityMgr reports authority, then checks once for the Android expansion file;
 * on other platforms it goes straight to the "preStart" level. On Android it starts a fetch when
 * the main OBB is missing, and a coroutine polls every half second until the main OBB path exists.
 * It then opens the file through WWW and loads the level if no error occurs, while Update shows
 * the download progress.
 */
using System.Collections;
using UnityEngine;

public class DownloadObbExample : MonoBehaviour
{
    private string expPath;

    private bool downloadStarted;

    private string uri;

    private bool m_bChecked;

    private WWW www;

    private void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        ObbAuthorityMgr.Instance.StartCheck();
    }


    void CheckObbFile()
    {
        if (false == GooglePlayDownloader.RunningOnAndroid())
        {
            LoadLevel();
            return;
        }

        expPath = GooglePlayDownloader.GetExpansionFilePath();

        // With no expansion path nothing more happens, and because m_bChecked is already set, the
        // check is not tried again.
        if (expPath == null)
        {
            return;
        }

        string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
        string patchPath = GooglePlayDownloader.GetPatchOBBPath(expPath);

        if (mainPath == null)
        {
            DownloadObbUI.Instance.SetDownDescriptionText("Downloading Data File");
            GooglePlayDownloader._FetchOBB();

        }
        else
        {
            DownloadObbUI.Instance.HideAll();
            DownloadObbUI.Instance.SetDownDescriptionText("Loading Data File");
        }

        DownloadObbUI.Instance.SetPercent("0");

        StartCoroutine(loadLevel());
    }

    // Update is called once per frame
    void Update()
    {
        // When the manager instance is null the check is skipped, but progress is still reported.
        if (ObbAuthorityMgr.Instance != null)
        {
            if ( !ObbAuthorityMgr.Instance.IsAuthority())
            {
                return;
            }

            if (!m_bChecked)
            {
                m_bChecked = true;
                CheckObbFile();
            }
        }
            
        if (www != null && !www.isDone)
        {
            DownloadObbUI.Instance.SetPercent(www.progress);
        }
    }

    IEnumerator loadLevel()
    {
        string mainPath;

        do
        {
            yield return new WaitForSeconds(0.5f);
            mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
        } while (mainPath == null);


        DownloadObbUI.Instance.HideAll();
        DownloadObbUI.Instance.SetDownDescriptionText("Loading Data File");

        if (!downloadStarted)
        {
            downloadStarted = true;
            uri = "file://" + mainPath;
            // Opens the local OBB through the WWW cache with version 0; on error the level is
            // never loaded and the screen stays as it is.
            www = WWW.LoadFromCacheOrDownload(uri, 0);
            yield return www;
            if (www.error == null)
            {
                LoadLevel();
            }
        }
    }

    void LoadLevel()
    {
        Application.LoadLevel("preStart");
    }
}
