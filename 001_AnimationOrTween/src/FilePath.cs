/*
 * Builds the folder or full location of a resource for each source: the packet default path, the
 * local sandbox path or the web path, with GetFileURL appending the name.
 */
using UnityEngine;

public class FilePath
{
    public static string GetFileURL(EFileVersion eFileVersion, FileType eType, string strName, bool bAbsolute = false)
    {
        string strPath = GetFileURLPath(eFileVersion, eType, bAbsolute) + strName;

        return strPath;
    }

    public static string GetFileURLPath(EFileVersion eFileVersion, FileType eType, bool bAbsolute = false)
    {
        string strPath = string.Empty;
        if (eFileVersion == EFileVersion.Packet)
        {
            string strDefFilePath = AssetBundleConfig._GetDefFilePath(eType);
            strPath = strDefFilePath;
        }
        else if (eFileVersion == EFileVersion.Local)
        {
            string strLocalPath = AssetBundleConfig.GetLocalFilePath(eType, false);
            if (bAbsolute)
            {
                strPath = strLocalPath;
            }
            else
            {
                strPath = "file:///" + strLocalPath;
            }
        }
        else if (eFileVersion == EFileVersion.Web)
        {
            strPath = AssetBundleConfig.GetWebFilePath(eType);
        }

        

        // A version other than the three handled yields an empty string, so GetFileURL then
        // returns just the name.
        return strPath;
    }
}
