/*
 * Reads the "font" file of the FishPatches resources through DynamicResManager and passes the
 * bundle's main asset as a string to the callback, or an empty string when no bundle is loaded.
 */
using System;
using UnityEngine;

public class LocalizationData {
    public static void OnDownLoadData(Action<string> CallBack)
    {
        Singleton<DynamicResManager>.Instance.ReadSingleFile(FileType.FishPatches,"font", (www) =>
        {
            if (www.assetBundle != null)
            {
                string fileData = www.assetBundle.mainAsset.ToString();              
                CallBack(fileData);
            }
            else
            {
                CallBack(string.Empty);
            }
        });
    }
}
