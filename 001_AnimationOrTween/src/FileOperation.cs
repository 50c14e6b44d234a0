/*
 * Serializes and parses the text file-list format and hashes files. Each entry is written as
 * "&name md5 force type local text newAdd", with 0/1 flags and an integer FileType.
 * StringToDictionary splits on '&' and spaces to rebuild the name-keyed dictionary, and
 * FileToDictionary and BytesToDictionary feed it from a file (optionally decrypted) or from UTF-8
 * bytes. GetFileMD5Content produces the hash used to decide whether a local file matches its list
 * entry.
 */
using System.Collections.Generic;
using System.IO;
using System;
using System.Security.Cryptography;
using System.Text;

using UnityEngine;


public class FileOperation
{
    public string m_strFileName;

    public FileOperation(string strName)
    {
        m_strFileName = strName;
    }

    public static byte[] DictionaryToBytes(Dictionary<string, stFileName> DicFile)
    {
        string strKeyValue = string.Empty;
        foreach (var v in DicFile)
        {
            string data1 = v.Value.bForceUpdate ? "1" : "0";
            string data2 = ((int)v.Value.emType).ToString();
            string data3 = v.Value.bText ? "1" : "0";
            string data4 = v.Value.bLocal ? "1" : "0";
            string data5 = v.Value.bNewAdd ? "1" : "0";


            // bLocal is written before bText, matching the indexes StringToDictionary reads. For
            // example, "ui" with MD5 "AB12", force on, type 3, local on, text off and new off
            // gives "&ui AB12 1 3 1 0 0".
            string strValue = "&" + v.Key + " " + v.Value.strFileMD5Content + " " + data1 + " " + data2 + " " + data4+" "+ data3 + " "+data5;
            strKeyValue += strValue;
        }
        byte[] Bytes = System.Text.Encoding.UTF8.GetBytes(strKeyValue);

        return Bytes;
     }

    public static Dictionary<string, stFileName> FileToDictionary(string strFile, bool bEncrypt = false)
    {
        if (File.Exists(strFile))
        {
            string strText = File.ReadAllText(strFile);
            if (bEncrypt)
            {
                strText = DataProtect.DecryptTextStr(strText);
            }

            return (StringToDictionary(strText));
        }
        // A missing file gives null, not an empty dictionary.
        return (null);
    }

    public static Dictionary<string, stFileName> BytesToDictionary(Byte[] bytes)
    {
        if (bytes == null || bytes.Length < 1)
        {
            return null;
        }

        string strText = System.Text.Encoding.UTF8.GetString(bytes);
        return (StringToDictionary(strText));
     }

    public static Dictionary<string, stFileName> StringToDictionary(string strContent)
    {
        if (strContent == null)
        {
            return null;
        }


        Dictionary<string, stFileName> DicFile = new Dictionary<string, stFileName>();
        // The leading '&' makes the first piece empty, and the field-count test skips it. A name
        // containing a space would shift every later field.
        string[] strSplitFileParam = strContent.Split('&');
        for (int k = 0; k < strSplitFileParam.Length; k++)
        {
            string[] strSplitKeyValue = strSplitFileParam[k].Split(' ');
            if (strSplitKeyValue.Length > 4)
            {
                stFileName value;
                value = new stFileName();
                value.strFileMD5Content = strSplitKeyValue[1];
                // Any value other than "0" counts as true.
                value.bForceUpdate = strSplitKeyValue[2] == "0" ? false : true;
                // int.Parse throws on a non-numeric type field, and Enum.ToObject accepts numbers
                // that have no matching FileType member.
                int nItem = int.Parse(strSplitKeyValue[3]);
                value.emType = (FileType)Enum.ToObject(typeof(FileType), nItem);
                value.bLocal = strSplitKeyValue[4] == "0" ? false : true;
                value.bText = strSplitKeyValue[5] == "0" ? false : true;
                value.bNewAdd = strSplitKeyValue[6] == "0" ? false : true;

                // Add throws on a repeated name, so a list with duplicate entries cannot be
                // parsed.
                DicFile.Add(strSplitKeyValue[0], value);
            }

        }
        return DicFile;
    }

    public static string GetFileMD5Content(string strFile)
    {
        //把文件转换成位，然后通过Hash获取到MD5值
        byte[] bytesFile = File.ReadAllBytes(strFile);
        System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
        byte[] bOutPutCode = md5.ComputeHash(bytesFile);

        string strEncryptionText = string.Empty;
        for (int i = 0; i < bOutPutCode.Length; i++)
        {
            // "X2" gives two uppercase hex digits per byte, which makes 32 characters for MD5's 16
            // bytes.
            strEncryptionText += bOutPutCode[i].ToString("X2");
        }
        return strEncryptionText;

    }

}
