/*
 * Compares MD5-list files by the date stored inside them. ComparetMD5FileUpdate decrypts both
 * texts, extracts the data part with SplitMD5FileContent and parses it as a date. MD5Compare
 * applies the same test to two files read from disk.
 */
using System;
using System.IO;
using UnityEngine;

public class CompareFunc
{
    /// <summary>
    /// Returns true, meaning a copy is needed, only when the file at strA does not exist.
    /// </summary>
    public static bool CommonCompare(string strA, string strB)
    {
        //使用后者覆盖前者
        //检测本地是否存在，如果存在不需要Copy,如果不存在,重新Copy
        bool bFileExist = File.Exists(strA);
        if (!bFileExist)
        {
            return true;
        }
        return false;
    }
    

    public static bool MD5Compare(string strPathA, string strPathB)
    {
        // A missing file on either side logs an error and counts as not newer.
        if (!File.Exists(strPathA))
        {
            Debug.LogError("MD5Compare Error, File not Exist: " + strPathA);
            return false;
        }
        if (!File.Exists(strPathB))
        {
            Debug.LogError("MD5Compare Error, File not Exist: " + strPathB);
            return false;
        }

        string strSrc = File.ReadAllText(strPathA);
        string strDes = File.ReadAllText(strPathB);

        bool bRet = ComparetMD5FileUpdate(strSrc, strDes);
        return bRet;
    }
    
    public static bool ComparetMD5FileUpdate(string strA, string strB)
    {
        string strDataA = DataProtect.DecryptTextStr(strA);
        string strDataB = DataProtect.DecryptTextStr(strB);
        string timeA = GetData(strDataA);
        string timeB = GetData(strDataB);
        DateTime dtA = _UnityUtil.SafeDateParse(timeA);
        DateTime dtB = _UnityUtil.SafeDateParse(timeB);

        // True only when A is strictly later, so equal dates give false and ties never favour A.
        bool bRet = (dtA - dtB).Ticks > 0;
        return bRet;
    }

    static string GetData(string strText)
    {
        string strData = string.Empty;
        string strSign = string.Empty;
        _TCommonFunc.SplitMD5FileContent(strText, ref strSign, ref strData);
        return (strData);
    }
}
