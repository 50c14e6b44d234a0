using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>Object lookups, file and folder checks and small data helpers.</summary>
public static class _TCommonFunc
{
    /// <summary>
    /// The object at path below parent or, failing that, below the nearest descendant that has
    /// it (breadth first); null when none has it.
    /// </summary>
    public static GameObject FindChildInObject(GameObject parent, string path, bool bLogError = false)
    {
        var queue = new Queue<Transform>();
        queue.Enqueue(parent.transform);
        while (queue.Count > 0)
        {
            Transform t = queue.Dequeue();
            Transform found = t.Find(path);
            if (found != null)
                return found.gameObject;
            foreach (Transform child in t)
                queue.Enqueue(child);
        }
        if (bLogError)
            Debug.LogError("FindChildInObject: " + parent.name + " has no " + path);
        return null;
    }

    public static Material GetMaterial(GameObject go)
    {
        Renderer renderer = go.GetComponentInChildren<Renderer>(true);
        return renderer == null ? null : renderer.material;
    }

    public static string GetGradeSpriteName(int nGrade, bool bSmall)
    {
        return (bSmall ? "GradeS" : "Grade") + nGrade;
    }

    /// <summary>Makes the folder of the file path.</summary>
    public static void CheckFolderExist(string strFilePath)
    {
        string strDir = Path.GetDirectoryName(strFilePath);
        if (!string.IsNullOrEmpty(strDir))
            Directory.CreateDirectory(strDir);
    }

    /// <summary>Makes the file, empty, with its folder when it is missing.</summary>
    public static void CheckFileExist(string strFilePath)
    {
        CheckFolderExist(strFilePath);
        if (!File.Exists(strFilePath))
            File.Create(strFilePath).Dispose();
    }

    /// <summary>An MD5 list is its sign on the first line and its data after it.</summary>
    public static void SplitMD5FileContent(string strText, ref string strSign, ref string strData)
    {
        int i = strText.IndexOf('\n');
        strSign = (i < 0 ? strText : strText.Substring(0, i)).Trim();
        strData = i < 0 ? string.Empty : strText.Substring(i + 1).Trim();
    }
}
