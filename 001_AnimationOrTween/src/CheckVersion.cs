/*
 * Decides which copy of the file lists (local sandbox, packet or web) is newest and should drive
 * updating. Init runs a chain: the local texts are read at once, the web MD5 and list are
 * downloaded if a connection exists, then the packet ones are read, and Step4 picks the version
 * and fires the callback. The choice is kept in a static field, so FileVersion, SaveFileToLocal
 * and GetRetListContent give meaningful results only after that callback. In packet mode none of
 * the steps run and the callback fires immediately.
 */
using System.IO;



public class CheckVersion
{
    /// <summary>
    /// When false, Step4 ignores all date comparisons and takes the web version whenever its MD5
    /// text was obtained, otherwise the local one.
    /// </summary>
    bool m_bAutoCheck;
    //检测字典
    CompareContent m_stLocalContent;

    //网页字典
    CompareContent m_stWebContent;

    //包内资源
    CompareContent m_stPacketContent;
    System.Action m_CallBack;

    /// <summary>
    /// Static, so every instance reads the choice made by the most recent Step4.
    /// </summary>
    static EFileVersion m_eFileVersion;
    public EFileVersion FileVersion { get { return m_eFileVersion; } }




    public void Init(bool bAutoCheck, System.Action CallBack)
    {
        m_bAutoCheck = bAutoCheck;
        m_CallBack = CallBack;
        if (DynamicResManager.m_bFromPacket == false)
        {
            Step1_GetLocal();
            Step2_DownWeb();
        }
        else
        {
            m_CallBack();
        }
    }

    CompareContent GetLocalFilePath()
    {
        CompareContent content = new CompareContent();

        // Local paths are built absolute (last argument true) because they go to File.Exists and
        // File.ReadAllText. They use the file suffix, not the bundle suffix that the downloaded
        // copies use.
        string strName = AssetBundleConfig.GetFileName(FileType.FileListMD5) + AssetBundleConfig.StrFileSuffix;
        content.m_strMD5 = FilePath.GetFileURL(EFileVersion.Local, FileType.FileListMD5, strName, true);

        strName = AssetBundleConfig.GetFileName(FileType.FileList) + AssetBundleConfig.StrFileSuffix;
        content.m_strFileList = FilePath.GetFileURL(EFileVersion.Local, FileType.FileList, strName, true);

        return content;
    }


    void Step1_GetLocal()
    {
        CompareContent path = GetLocalFilePath();

        // A missing file leaves the field null, which Step4 and the Compare methods treat as "no
        // local version".
        if (File.Exists(path.m_strMD5))
        {
            m_stLocalContent.m_strMD5 = File.ReadAllText(path.m_strMD5);
        }
        if (File.Exists(path.m_strFileList))
        {
            m_stLocalContent.m_strFileList = File.ReadAllText(path.m_strFileList);
        }
    }

    void Step2_DownWeb()
    {
        bool bIsConnectedWeb = CheckWebConnection.IsWebConnected();
        if (bIsConnectedWeb)
        {
            DownMD5FileList dm = new DownMD5FileList(EFileVersion.Web);
            dm.StartDown((string strTextMD5, string strTextFileList) =>
            {
                m_stWebContent.m_strMD5 = strTextMD5;
                m_stWebContent.m_strFileList = strTextFileList;

                // Step3 runs only from this callback, so the packet read waits for the web read;
                // if this callback is not invoked, Step4 and the caller's callback never run.
                Step3_DownPacek();
            });
        }
        else
        {
            //没网络
            Step3_DownPacek();
        }
    }

    void Step3_DownPacek()
    {
        DownMD5FileList dm = new DownMD5FileList(EFileVersion.Packet);
        dm.StartDown((string strTextMD5, string strTextFileList) =>
        {
            m_stPacketContent.m_strMD5 = strTextMD5;
            m_stPacketContent.m_strFileList = strTextFileList;

            Step4_GetNewestVersion();
        });
    }

    void Step4_GetNewestVersion()
    {
        m_eFileVersion = EFileVersion.Packet;

        bool bL2P = CompareLocal2Packet();
        bool bL2W = CompareLocal2Web();
        bool bW2P = CompareWeb2Packet();

        if (!m_bAutoCheck)
        {
            // Manual mode: web if its MD5 text was downloaded, otherwise local, regardless of any
            // dates.
            m_eFileVersion = m_stWebContent.m_strMD5 != null ? EFileVersion.Web : EFileVersion.Local;
        }
        else if (m_stWebContent.m_strMD5 == null)
        {
            // Auto mode without web content: packet, unless a local version exists and is strictly
            // newer than the packet.
            if (m_stLocalContent.m_strMD5 == null)
            {
                //包内
                m_eFileVersion = EFileVersion.Packet;
            }
            else
            {
                m_eFileVersion = bL2P ? EFileVersion.Local : EFileVersion.Packet;
            }
        }
        else
        {
            if (m_stLocalContent.m_strMD5 == null)
            {
                // No local version: web only if strictly newer than the packet.
                m_eFileVersion = bW2P ? EFileVersion.Web : EFileVersion.Packet;
            }
            else
            {
                // Both local and web exist. If local is newer than packet but not newer than web,
                // the result is Web. If local is not newer than packet but newer than web, the
                // result is Packet. If local is newer than neither, the result is whichever of web
                // and packet is newer, with ties going to Packet.
                if (bL2P)
                {
                    m_eFileVersion = bL2W ? EFileVersion.Local : EFileVersion.Web;
                }
                else if (bL2W)
                {
                    m_eFileVersion = EFileVersion.Packet;
                }
                else
                {
                    m_eFileVersion = bW2P ? EFileVersion.Web : EFileVersion.Packet;
                }
            }
        }
        m_CallBack();
    }

    /// <summary>
    /// Each comparer is true only when the first side's embedded date is strictly later. A missing
    /// local side never counts as newer, and in CompareLocal2Web a missing web side makes local
    /// count as newer.
    /// </summary>
    bool CompareLocal2Packet()
    {
        if (m_stLocalContent.m_strMD5 == null)
        {
            return false;
        }

        bool bRet = CompareFunc.ComparetMD5FileUpdate(m_stLocalContent.m_strMD5, m_stPacketContent.m_strMD5);
        return bRet;
    }
    bool CompareLocal2Web()
    {
        if (m_stLocalContent.m_strMD5 == null)
        {
            return false;
        }
        if (m_stWebContent.m_strMD5 == null)
        {
            return true;
        }

        bool bRet = CompareFunc.ComparetMD5FileUpdate(m_stLocalContent.m_strMD5, m_stWebContent.m_strMD5);
        return bRet;
    }
    bool CompareWeb2Packet()
    {
        if (m_stWebContent.m_strMD5 == null)
        {
            return false;
        }

        bool bRet = CompareFunc.ComparetMD5FileUpdate(m_stWebContent.m_strMD5, m_stPacketContent.m_strMD5);
        return bRet;
    }

    /// <summary>
    /// Maps the static choice to its content; any value other than Local or Packet yields the web
    /// content.
    /// </summary>
    CompareContent GetCompareContent()
    {
        if (EFileVersion.Local == m_eFileVersion)
        {
            return m_stLocalContent;
        }
        if (EFileVersion.Packet == m_eFileVersion)
        {
            return m_stPacketContent;
        }
        return m_stWebContent;
    }

    //把下载到的文件写到本地沙盒中
    public void SaveFileToLocal()
    {
        // DynamicResManager calls this only after every file is processed, so the local MD5 and
        // list are overwritten with the chosen version's texts only once the files they describe
        // are in place.
        if (DynamicResManager.m_bFromPacket)
        {
            return;
        }

        //检测字典
        CompareContent stLocalPath = GetLocalFilePath();

        //Web或者包内的版本
        CompareContent stContent = GetCompareContent();

        // Both folders are ensured before writing because the sandbox may not have them yet on a
        // first run.
        string strLocal = FilePath.GetFileURLPath(EFileVersion.Local, FileType.FileListMD5, true);
        _TCommonFunc.CheckFolderExist(strLocal);

        string strLocal1 = FilePath.GetFileURLPath(EFileVersion.Local, FileType.FileList, true);
        _TCommonFunc.CheckFolderExist(strLocal1);

        File.WriteAllText(stLocalPath.m_strMD5, stContent.m_strMD5);
        File.WriteAllText(stLocalPath.m_strFileList, stContent.m_strFileList);
    }

    /// <summary>
    /// strNew is the chosen version's list, which may itself be the packet or local list.
    /// </summary>
    public void GetRetListContent(out string strNew, out string strPacket, out string strLocal)
    {
        CompareContent stContent = GetCompareContent();

        strNew = stContent.m_strFileList;
        strPacket = m_stPacketContent.m_strFileList;
        strLocal = m_stLocalContent.m_strFileList;
    }

}
