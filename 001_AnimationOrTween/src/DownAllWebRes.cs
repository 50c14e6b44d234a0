/*
 * Keeps a marker file in the local folder that records a finished full resource download.
 * SetFileDownFinishFlag writes "1" and GetFileDownFinishFlag reads it back.
 */
using UnityEngine;
using System.IO;

public class DownAllWebRes
{
    //内部函数
    string GetFileDownFinish()
    {
        string strPath = AssetBundleConfig.GetLocalFilePath(FileType.IsFileDownFinish, false) + AssetBundleConfig.GetFileName(FileType.IsFileDownFinish) + AssetBundleConfig.StrFileSuffix;
        return strPath;
    }
    public void SetFileDownFinishFlag()
    {
        string strPath = GetFileDownFinish();
        _TCommonFunc.CheckFileExist(strPath);

        File.WriteAllText(strPath, "1");
    }

    public bool GetFileDownFinishFlag()
    {
        string strPath = GetFileDownFinish();
        if (!File.Exists(strPath))
        {
            return false;
        }

        string strText = File.ReadAllText(strPath);

        // Any content other than exactly "1" reads as not finished, and so does a missing file.
        if (strText == "1")
        {
            return true;
        }
        return false;
    }
}
