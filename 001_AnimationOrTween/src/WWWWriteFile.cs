/*
 * Downloads through WWWDownFile.Instance and writes the bytes to strLocalFilePath + strFileName;
 * the completion callback fires whether or not anything was written.
 */
using UnityEngine;
using System.IO;

public class WWWWriteFile
{
    public delegate void CallBack();
    public CallBack m_CallBack;
    private System.Action<float> m_UpdateBack;

    public void SetUpdate(System.Action<float> UpdateBack)
    {
        m_UpdateBack = UpdateBack;
    }

    public void DownLoadFile(string strLocalFilePath, string strFileName, string strResPath, System.Action CallBack)
    {
        WWWDownFile.Instance.DownLoadFile(strResPath, delegate (WWW www) {
            // A download with an error or no bytes leaves the disk untouched.
            if (www != null && string.IsNullOrEmpty(www.error) && www.bytes != null)
            {
                if (File.Exists(strLocalFilePath))
                    File.Delete(strLocalFilePath);

                _TCommonFunc.CheckFolderExist(strLocalFilePath);
                File.WriteAllBytes(strLocalFilePath + strFileName, www.bytes);
            }

            if (CallBack != null)
                CallBack();
        }, delegate (float fProgress) {
            if (m_UpdateBack != null)
                m_UpdateBack(fProgress);
        });
    }
}
