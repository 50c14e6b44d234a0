/*
 * Diffs a full file list against the local list. Each entry of the full list goes either into the
 * exist list (same MD5 in both lists and the file present on disk) or, if the caller's m_Compare
 * filter accepts it, into the download list with a URL into the packet or the web. Both lists are
 * cleared on every Compare and handed out by reference.
 */
using System.Collections.Generic;
using System.IO;

public class CompareListFile
{
    List<stDownFile> m_ListDownFiles = new List<stDownFile>();
    List<string> m_ListExistFiles = new List<string>();

    public List<stDownFile> GetDownFileList()
    {
        return m_ListDownFiles;
    }
    public List<string> GetExistFileList()
    {
        return m_ListExistFiles;
    }

    public delegate bool CallBack(stFileName sFileName);
    /// <summary>
    /// Must be assigned before Compare, which invokes it for every entry that is new, changed or
    /// missing on disk.
    /// </summary>
    public CallBack m_Compare;

    public void Compare(string strAll, string strLocal,bool bPacket)
    {
        m_ListDownFiles.Clear();
        m_ListExistFiles.Clear();

        // Only objGlobal is iterated, so entries that exist only in the local list are ignored. A
        // null local text gives a null dictionary, which makes every entry a candidate.
        Dictionary<string, stFileName> objGlobal = FileOperation.StringToDictionary(strAll);
        Dictionary<string, stFileName> objLocal = FileOperation.StringToDictionary(strLocal);
        foreach (var v in objGlobal)
        {
            stFileName val;
            // bExist true means the entry needs downloading, not that it exists.
            bool bExist = false;
            if (null != objLocal && objLocal.TryGetValue(v.Key, out val))
            {
                //存在
                //检测文件是不是存在
                string strURL = FilePath.GetFileURL(EFileVersion.Local, v.Value.emType, v.Key, true);
                bool bFileExist = File.Exists(strURL);

                // A matching MD5 is not enough: the file must also be on disk at its absolute
                // local path, otherwise it is fetched again.
                if (!bFileExist || val.strFileMD5Content != v.Value.strFileMD5Content)
                {
                    bExist = true;
                }
                else
                {
                    m_ListExistFiles.Add(v.Key);
                }
            }
            else
            {
                bExist = true;
            }

            if(bExist)
            {
                bool bRet = m_Compare(v.Value);
                if (bRet)
                {
                    stDownFile stDown =  GetDownFile(bPacket, v.Key, v.Value);
                    m_ListDownFiles.Add(stDown);
                }
            }
        }
    }


    stDownFile GetDownFile(bool bFromPacket,string strName,stFileName stFile)
    {
        stDownFile stDown;
        stDown = new stDownFile();
        stDown.strFileName = strName;
        stDown.emType = stFile.emType;
        stDown.strFileMD5Content = stFile.strFileMD5Content; ;


        // bFromPacket picks the packet or web base URL. The MD5 and type are copied so
        // DownMutilFiles can skip files whose local hash already matches.
        EFileVersion emVersion = bFromPacket ? EFileVersion.Packet : EFileVersion.Web;
        stDown.strDownURL = FilePath.GetFileURL(emVersion, stDown.emType, stDown.strFileName);
        return stDown;
    }

}
