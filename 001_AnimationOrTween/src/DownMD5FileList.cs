/*
 * Fetches the MD5 file and then the file list from the packet or web location chosen at
 * construction, using one WWWReadFile, and hands both texts to the callback.
 */
using UnityEngine;

//通过WWW读取MD5文件和FileList的文件
public class DownMD5FileList
{
    WWWReadFile m_objReadFile;
    EFileVersion m_eFileVersion;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="eFileVersion">从web下载的还是从Packet下载</param>
    public DownMD5FileList(EFileVersion eFileVersion)
    {
        m_eFileVersion = eFileVersion;
        m_objReadFile = new WWWReadFile();
    }

    public void StartDown(System.Action<string, string> CallBack)
    {
        //先读FileListMD5.Unity3d
        string strName = AssetBundleConfig.GetFileName(FileType.FileListMD5) + AssetBundleConfig.StrBundleSuffix;
        string strResPath = FilePath.GetFileURL(m_eFileVersion, FileType.FileListMD5, strName);
        // The second read starts only inside the first read's callback, so the two fetches run
        // strictly in sequence and the callback receives both texts together. These URLs use the
        // bundle suffix and the non-absolute path form.
        m_objReadFile.DownLoadFile(strResPath, (string strTextMD5) =>
        {
            //再读FileList.Unity3d
            strName = AssetBundleConfig.GetFileName(FileType.FileList) + AssetBundleConfig.StrBundleSuffix;
            strResPath = FilePath.GetFileURL(m_eFileVersion, FileType.FileList, strName);

            m_objReadFile.DownLoadFile(strResPath, (string strTextFileList) =>
            {
                // With a null callback both texts are fetched and then dropped.
                if (CallBack != null)
                {
                    CallBack(strTextMD5, strTextFileList);
                }

            });
        });

    }
}
