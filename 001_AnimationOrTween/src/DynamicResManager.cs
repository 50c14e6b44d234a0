/*
 * Coordinates resource updating. InitResDown runs the version check, builds the download list from
 * the packet or the web according to the chosen version, downloads it, and then records the new
 * file lists locally. The static m_bFromPacket switches all of this off so resources are read
 * straight from the packet, and ReadSingleFile and IsFileDownFinish follow the same switch.
 */
using UnityEngine;
using System.Collections.Generic;

public class DynamicResManager
{
    /// <summary>
    /// Defaults to true, in which case no version check or download happens at all.
    /// </summary>
    public static bool m_bFromPacket = true;

    public delegate void CallBack();
    public CallBack m_CallBack;

    public void Init(GameObject obj)
    {
        obj.AddComponent<WWWDownFile>();
    }


    void OnEnd(System.Action EndCallBack)
    {
        if (EndCallBack != null)
        {
            EndCallBack();
        }
    }

    public void InitResDown(bool bAutoCheckVersion, System.Action<int> UpdateCallBack, System.Action EndCallBack)
    {
        Singleton<CheckVersion>.Instance.Init(bAutoCheckVersion, () =>
        {
            // Packet mode, or a local version that is already the newest, ends the run without
            // downloading or saving the lists.
            if (m_bFromPacket)
            {
                OnEnd(EndCallBack);
                return;
            }

            EFileVersion emFileVersion = Singleton<CheckVersion>.Instance.FileVersion;

            //本地版本, 不需要更新了
            if (EFileVersion.Local == emFileVersion)
            {
                OnEnd(EndCallBack);
                return;
            }

            //首先获取到对应的数据
            string strFileListFromWeb = string.Empty;
            string strFileListFromPacket = string.Empty;
            string strFileListFromLocal = string.Empty;

            Singleton<CheckVersion>.Instance.GetRetListContent(out strFileListFromWeb, out strFileListFromPacket, out strFileListFromLocal);

            //然后解析并获取实际需要下载的内容
            //从包内下载
            //从Web下载
            List<stDownFile> ListDownFiles;
            // A Packet version copies only bLocal entries from the packet. Otherwise the web list
            // is used, and bAutoCheckVersion becomes the force-update switch of
            // CreateDownFileList_FromWeb.
            bool bFromPacket = (emFileVersion == EFileVersion.Packet);
            if (bFromPacket)
            {
                
                ListDownFiles = CheckListFiles.CreateDownFileList_FromPacket(strFileListFromPacket, strFileListFromLocal);
            }
            else
            {
                ListDownFiles = CheckListFiles.CreateDownFileList_FromWeb(bAutoCheckVersion, strFileListFromWeb, strFileListFromPacket, strFileListFromLocal);
            }


            //启动Mutil下载进度条
            Singleton<DownMutilFiles>.Instance.SetCallBack((int nPercent) =>
            {
                if (UpdateCallBack != null)
                {
                    UpdateCallBack(nPercent);
                }
            }, () =>
             {
                 //把文件列表写到Local中
                 Singleton<CheckVersion>.Instance.SaveFileToLocal();

                 // The finished flag is written only in manual mode.
                 if (!bAutoCheckVersion)
                 {
                     Singleton<DownAllWebRes>.Instance.SetFileDownFinishFlag();
                 }

                 OnEnd(EndCallBack);
             });
            Singleton<DownMutilFiles>.Instance.BeginDownLoad(ListDownFiles);
        });
    }

    //从Packet或者Local中读取单个文件
    public void ReadSingleFile(FileType emType, string strUnity3dPatch, System.Action<WWW> CallBack)
    {
        string strName = strUnity3dPatch + AssetBundleConfig.StrBundleSuffix;

        EFileVersion emFileVersion = EFileVersion.Local;
        if (m_bFromPacket)
        {
            emFileVersion = EFileVersion.Packet;
        }

        string strResPath = FilePath.GetFileURL(emFileVersion, emType, strName);
        WWWDownFile.Instance.DownLoadFile(strResPath, CallBack, null);
    }

    public bool IsFileDownFinish()
    {
        // Packet mode always counts as finished.
        if (DynamicResManager.m_bFromPacket)
        {
            return true;
        }

        bool bRet = Singleton<DownAllWebRes>.Instance.GetFileDownFinishFlag();
        return bRet;
    }
}
