/*
 * Downloads a list of files one at a time, chaining each finished file into the next through
 * callbacks. A file is skipped when its name is not a plain relative path or when the local copy's
 * MD5 already matches. Skipped and downloaded files both advance m_nCurIndex and report a
 * percentage, and the end callback fires once when the index reaches the list length.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;



public class DownMutilFiles
{
    List<stDownFile> m_ListDownFiles = new List<stDownFile>();
    int m_nCurIndex;
    public int m_nDownPercent;
    System.Action<int> m_UpdateCallBack;
    System.Action m_EndCallBack;


    //单个文件的下载
    WWWWriteFile m_objDownSingle;

    /// <summary>
    /// Copies the caller's list, so later changes to it do not affect the run. Callbacks from
    /// SetCallBack are read during this call, and an empty list invokes the end callback
    /// immediately.
    /// </summary>
    public void BeginDownLoad(List<stDownFile> ListDownFiles)
    {
        m_ListDownFiles.Clear();
        for (int i = 0; i < ListDownFiles.Count; i++)
        {
            m_ListDownFiles.Add(ListDownFiles[i]);
        }

        m_nCurIndex = 0;

        if (m_ListDownFiles.Count > 0)
        {
            m_objDownSingle = new WWWWriteFile();
            DownLoadFile();
        }
        else
        {
            if (m_EndCallBack != null)
            {
                m_EndCallBack();
            }
        }
    }

    public void SetCallBack(System.Action<int> UpdateCallBack, System.Action EndCallBack)
    {
        m_UpdateCallBack = UpdateCallBack;
        m_EndCallBack = EndCallBack;
    }

    void DownLoadFile()
    {
        // Callers reach here only with files left, so this check returns false and does not fire
        // the end callback a second time.
        bool bFinish = CheckFinish();
        if (bFinish)
        {
            return;
        }

        stDownFile stDown = m_ListDownFiles[m_nCurIndex];

        // A rejected name is logged, counted as done and never downloaded.
        if (!IsRelativeFileName(stDown.strFileName))
        {
            Debug.LogError("DownLoadFile Error, invalid file name: " + stDown.strFileName);
            OnDownMultiFile();
            return;
        }

        bool bNeedDown = true;

        string strLocalPath = AssetBundleConfig.GetLocalFilePath(stDown.emType, false);
        string strLocalFile = strLocalPath + stDown.strFileName;
        if (File.Exists(strLocalFile))
        {
            // Compares against the list's MD5 text directly, so the list must use the uppercase
            // hex form that GetFileMD5Content produces.
            string strMd5 = FileOperation.GetFileMD5Content(strLocalFile);
            if (strMd5 == stDown.strFileMD5Content)
            {
                bNeedDown = false;
            }
        }

        //文件存在
        if (!bNeedDown)
        {
            OnDownMultiFile();
        }
        else
        {
            // The chain continues only when WWWWriteFile invokes this callback.
            m_objDownSingle.DownLoadFile(strLocalPath, stDown.strFileName, stDown.strDownURL, () =>
            {
                OnDownMultiFile();
            });
        }
    }

    void OnDownMultiFile()
    {
        m_nCurIndex++;

        if (m_UpdateCallBack != null)
        {
            // After 3 of 8 files, 3 × 100 / 8 = 37.5 truncates to 37; the last file always gives
            // 100.
            int nPercent = (int)(m_nCurIndex * 100f / m_ListDownFiles.Count);
            m_UpdateCallBack(nPercent);

        }

        bool bFinish = CheckFinish();
        if (!bFinish)
        {
            DownLoadFile();
        }
    }

    private static bool IsRelativeFileName(string strName)
    {
        // Rejects empty names, rooted names and any segment equal to "..", so "/x" and "a/../b"
        // fail while "ui/a.unity3d" passes.
        if (string.IsNullOrEmpty(strName) || Path.IsPathRooted(strName))
        {
            return false;
        }
        string[] parts = strName.Split('/', '\\');
        for (int i = 0; i < parts.Length; i++)
        {
            if (parts[i] == "..")
            {
                return false;
            }
        }
        return true;
    }

    bool CheckFinish()
    {
        bool bFinish = m_nCurIndex == m_ListDownFiles.Count;
        if (bFinish)
        {
            if (m_EndCallBack != null)
            {
                m_EndCallBack();
            }
        }
        return bFinish;
    }
}
