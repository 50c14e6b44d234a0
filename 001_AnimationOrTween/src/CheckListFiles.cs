/*
 * Builds the list of files to download by comparing a source file list with the local one, taken
 * either from the packet or from the web. Both paths give a CompareListFile a filter delegate and
 * read back its download list. In force-update mode, the web path also merges in packet files that
 * the web comparison neither kept as existing nor queued.
 */
using System.Collections.Generic;


public class CheckListFiles
{
    /// <summary>
    /// Keeps only new, changed or missing-on-disk entries that are flagged bLocal, and their
    /// download URLs point into the packet.
    /// </summary>
    public static List<stDownFile> CreateDownFileList_FromPacket(string strPacket, string strLocal)
    {
        CompareListFile clf = new CompareListFile();

        clf.m_Compare = (stFileName sFileName) =>
        {
            if (sFileName.bLocal)
            {
                return true;
            }
            return false;
        };

        clf.Compare(strPacket, strLocal, true);

        return clf.GetDownFileList();
    }

    public static List<stDownFile> CreateDownFileList_FromWeb(bool bForceUpdate, string strWeb, string strPacket, string strLocal)
    {
        CompareListFile clf = new CompareListFile();

        clf.m_Compare = (stFileName sFileName) =>
        {
            bool bRet = false;
            if (bForceUpdate)
            {
                if (sFileName.bForceUpdate)
                {
                    bRet = true;
                }
            }
            else
            {
                bRet = true;
            }
            return bRet;
        };

        clf.Compare(strWeb, strLocal, false);
        List<stDownFile> ListNew = clf.GetDownFileList();

        // In this mode the web filter kept only entries flagged bForceUpdate. Packet-local files
        // still needing a copy are therefore added here, unless the web pass already found them
        // unchanged on disk (ListExist) or already queued them (ListNew). For example, a bLocal
        // file that is absent locally and missing from the web list is queued from the packet.
        if (bForceUpdate)
        {
            List<string> ListExist = clf.GetExistFileList();

            List<stDownFile> ListOld = CreateDownFileList_FromPacket(strPacket, strLocal);
            for (int i = 0; i < ListOld.Count; i++)
            {
                bool bExist = false;
                for (int j = 0; j < ListExist.Count; j++)
                {
                    if (ListExist[j] == ListOld[i].strFileName)
                    {
                        bExist = true;
                        break;
                    }
                }
                bool bContain = false;
                for (int k = 0; k < ListNew.Count; k++)
                {
                    if (ListNew[k].strFileName == ListOld[i].strFileName)
                    {
                        bContain = true;
                        break;
                    }
                }

                if (!bExist && !bContain)
                {
                    // ListNew is the same list object clf holds, so this also grows clf's list.
                    // Each check is a linear scan, giving old × (exist + new) string comparisons.
                    ListNew.Add(ListOld[i]);
                }
            }
        }

        return ListNew;
    }
}
