/*
 * Builds Unity animation clips for a fish from keyframe text files and adds them to the fish's
 * Animation component. LoadFishAnimation pairs AnimateFileName and AnimateName by index and passes
 * each pair to ReadAnimateToFile. That method reads the file at folder path, fish ID, "/", file
 * name and ".anim", turns each path block into an AnimationCurve on a Transform property, and
 * registers the clip under the new name. ReadJsonAnimate parses the same kind of curve data from
 * JSON into parallel lists. SetFileFolderPath and SetFishID must be called before loading, because
 * both values form the file path.
 */
using System.Globalization;
using System.Collections.Generic;

/// <summary>
/// Loads keyframe clips from text files named after the AnimateFileName entries and registers them
/// under the matching AnimateName entries.
/// </summary>
public class FishAnimation {
    /// <summary>
    /// These are base names without the ".anim" that GetFilePath appends; entry i is read into the
    /// clip named by AnimateName[i].
    /// </summary>
    public static string[] AnimateFileName = new string[] { "MovingForward___", "Hit___",      "TurningLeft___",      "TurningRight___", "Death___" };
    public static string[] AnimateName = new string[] { "AnimationForward",    "AnimationHit", "AnimationTurnLeft", "AnimationTurnRight" };
    /// <summary>
    /// Maps a bone's old name to the name RefreshBoneName gave it; ChangeBoneIndex__ uses it to
    /// translate paths.
    /// </summary>
    Dictionary<string, string> m_Dict_Child;
    bool m_isTestAnimate;
    UnityEngine.GameObject m_obj_FishRoot;
    UnityEngine.GameObject m_objFish;
    string m_strFishID;
    string m_strPath;

    public FishAnimation()
    {
        m_Dict_Child = new Dictionary<string, string>();
        m_isTestAnimate = true;
    }

    public void SetFishID(string strID)
    {
        m_strFishID = strID;
    }
    public void AddFishAnimation()
    {
    }
    public void LoadFishAnimation(UnityEngine.GameObject objReadFish)
    {
        for (int i = 0; i < AnimateName.Length; i++)
            ReadAnimateToFile(m_strFishID, AnimateFileName[i], objReadFish, AnimateName[i]);
    }
    /// <summary>
    /// Renames in preorder: the object held in m_obj_FishRoot takes the fish ID, and every other
    /// bone becomes "Child_" plus the map's size at that moment. The size is read before the entry
    /// is added, so a first call on the root stores one entry and the root's first child becomes
    /// Child_1.
    /// </summary>
    void RefreshBoneName(UnityEngine.Transform tran)
    {
        string OldName = tran.gameObject.name;      
        string NewName = "Child_" + m_Dict_Child.Count.ToString();
        if (tran.gameObject == m_obj_FishRoot)
        {       
            NewName = m_strFishID;
        }
        tran.gameObject.name = NewName;
        // An old name already in the map keeps its first mapping and does not raise the counter.
        if (!m_Dict_Child.ContainsKey(OldName))
        {
            m_Dict_Child.Add(OldName, NewName);
        }
        int iCount = tran.childCount;
        for (int i = 0; i < iCount; i++)
        {
            RefreshBoneName(tran.GetChild(i));
        }
    }
    public JSONObject WriteAnimateToFile(string strFishID, string strAnimateName, UnityEngine.GameObject objFish)
    {      
        return null;
    }
    public void ReadAnimateToFile(string strFishID, string strAnimateName, UnityEngine.GameObject objFish, string strAnimateNewName)
    {
        string strFileFolder = GetFileFolderPath(strFishID);
        // A missing folder skips this clip without error and leaves any existing clip in place.
        if (!System.IO.Directory.Exists(strFileFolder)) return;
        UnityEngine.Animation ani = objFish.GetComponentInChildren<UnityEngine.Animation>();

        // If no Animation exists anywhere under objFish, one is added to its first child, so
        // objFish must then have at least one child.
        if (ani == null)
        {
            ani = objFish.transform.GetChild(0).gameObject.AddComponent<UnityEngine.Animation>();
        }
        UnityEngine.AnimationClip clip = ani.GetClip(strAnimateName);
        if (clip != null)
        {
            ani.RemoveClip(strAnimateName);
        }

        UnityEngine.AnimationClip animate = new UnityEngine.AnimationClip();
        string path = GetFilePath(strFishID, strAnimateName);
        System.IO.FileStream originalFile = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
        System.IO.StreamReader objReader = new System.IO.StreamReader(originalFile, System.Text.Encoding.Default);
        objReader.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
        string strPath ;
        string strProperty;
        // Layout: a header line containing the marker, then "time,value" lines until the next
        // header, an empty line or the end of the file. If the first line is empty or has no
        // marker, the clip is added with no curves.
        string strText = objReader.ReadLine();
        while (!string.IsNullOrEmpty(strText) && strText.Contains("newpath            path:"))
        {

            // The header is split at its first comma: the text before the comma, marker included,
            // is the path, and the text after it is the property index.
            GetString(strText, true, out strPath, out strProperty);
            UnityEngine.AnimationCurve curve = new UnityEngine.AnimationCurve();
            strText = objReader.ReadLine();
            while (!string.IsNullOrEmpty(strText) && !strText.Contains("newpath            path:"))
            {
                string strTime, strValue;
                GetString(strText, false, out strTime, out strValue);
                // Invariant culture keeps '.' as the decimal separator on any locale; for example,
                // "0.5,1.25" adds a key at time 0.5 with value 1.25.
                curve.AddKey(float.Parse(strTime, CultureInfo.InvariantCulture), float.Parse(strValue, CultureInfo.InvariantCulture));
                strText = objReader.ReadLine();
            }
            // The property field is passed to NameIndex2NameStr, which expects a numeric index, so the
            // text parsed as the property must be one of 0 to 9.
            strProperty = NameIndex2NameStr(strProperty, false);
            // For example, a header whose text after the marker is "Child_0/Child_1,3" gives a
            // curve on m_LocalRotation.x of the transform at path Child_0/Child_1, relative to the
            // Animation's object.
            animate.SetCurve(strPath.Replace("newpath            path:", ""), typeof(UnityEngine.Transform), strProperty, curve);
        }
        // The clip is registered under strAnimateNewName, not under the file name it was read
        // from.
        ani.AddClip(animate, strAnimateNewName);
        objReader.Close();
        originalFile.Close();
    }
    /// <summary>
    /// Each key is a property index written as leading digits, followed by a bone path:
    /// "3Child_0/Child_1" gives m_LocalRotation.x at Child_0/Child_1. Its value is an array of
    /// one-field objects such as {"0.5":"1.25"}, where the field name is the time and the field
    /// value is the key's value. The three lists grow together, and the two ref lists are appended
    /// to, not cleared.
    /// </summary>
    public List<UnityEngine.AnimationCurve> ReadJsonAnimate(JSONObject objJson, ref List<string> ListStrPath, ref List<string> ListStrProperty)
    {
        List<UnityEngine.AnimationCurve> ListCurve = new List<UnityEngine.AnimationCurve>();
        List<string> ListKey = objJson.KeyList;
        string strPath;
        string strProperty;

        for (int g = 0; g < ListKey.Count; g++)
        {
            UnityEngine.AnimationCurve curve = new UnityEngine.AnimationCurve();
            string strKeys = ListKey[g];
            int index = 0;
            while (true)
            {
                string str = "1234567890";
                if (str.Contains(strKeys.Substring(index, 1)))
                {
                    index++;
                }
                else
                {
                    break;
                }
            }
            strProperty = strKeys.Substring(0, index);
            strPath = strKeys.Substring(index, strKeys.Length - strProperty.Length);
            strProperty = NameIndex2NameStr(strProperty, false);
            JSONObject ObjField = objJson.GetField(ListKey[g]);          
            foreach (JSONObject Keyframe in ObjField.list)
            {
                string timeFrame = Keyframe.KeyList[0];
                string value = Keyframe.GetField(timeFrame).str;              
                curve.AddKey(float.Parse(timeFrame, CultureInfo.InvariantCulture), float.Parse(value, CultureInfo.InvariantCulture));
            }
            ListCurve.Add(curve);
            ListStrPath.Add(strPath);
            ListStrProperty.Add(strProperty);
        }
        return ListCurve;
    }
    /// <summary>
    /// With bNameIndex true, returns the index of a property name as a string, or "" if the name is
    /// unknown; otherwise it parses strIndex and returns the name at that position. Indices 0-2 are
    /// position, 3-6 are the rotation quaternion x, y, z, w, and 7-9 are scale.
    /// </summary>
    string NameIndex2NameStr(string strIndex, bool bNameIndex)
    {
        string[] arrPropertyName__ = new string[10] { "m_LocalPosition.x",
                                                      "m_LocalPosition.y",
                                                      "m_LocalPosition.z",
                                                      "m_LocalRotation.x",
                                                      "m_LocalRotation.y",
                                                      "m_LocalRotation.z",
                                                      "m_LocalRotation.w",
                                                      "m_LocalScale.x",
                                                      "m_LocalScale.y",
                                                      "m_LocalScale.z"
        };
        string strResult = "";
        if (bNameIndex)
        {
            for (int i = 0; i < arrPropertyName__.Length; i++)
            {
                if (arrPropertyName__[i] == strIndex)
                {
                    strResult = i.ToString();
                    break;
                }
            }
        }
        else
        {
            int index = int.Parse(strIndex);
            strResult = arrPropertyName__[index];
        }
        return strResult;
    }
    /// <summary>
    /// 将名字索引转换为名字
    /// </summary>
    string ChangeBoneIndex__(string strIndex)
    {
        // Passes each '/'-separated segment through m_Dict_Child and drops segments that are not
        // in the map. With Bone→Child_1 and Tail→Child_2, "Bone/X/Tail" becomes "Child_1/Child_2";
        // a path with no known segment comes back unchanged.
        string strResult = "";
        string[] arrChild = strIndex.Split('/');
        for (int i = 0; i < arrChild.Length; i++)
        {
            string mystr = "";
            if (m_Dict_Child.TryGetValue(arrChild[i], out mystr))
            {
                strResult = strResult + mystr + "/";              
            }
        }
        if (strResult == "")
        {
            strResult = strIndex;
        }
        else
            strResult = strResult.Substring(0, strResult.Length - 1);
        return strResult;
    }
    /// <summary>
    /// Splits on commas: the first part goes to strPath, the second, if present, goes to
    /// strProperty, and any further parts are ignored.
    /// </summary>
    void GetString(string strText, bool bPath, out string strPath, out string strProperty)
    {
        string[] arrString = strText.Split(',');
        strPath = "";
        strProperty = "";
        int index = 0;
        strPath = arrString[index++];
        if (index < arrString.Length)
        {
            strProperty = arrString[index];
        }
    }
    public string GetFilePath(string strFishID, string strAnimateName) {

        // For example, folder path "Data/" and ID "7" give "Data/7/Hit___.anim".
        string strPath = GetFileFolderPath(strFishID) + strAnimateName + ".anim";
        return strPath;
    }
    public string GetFileFolderPath(string strFishID)
    {
        // If m_strPath was never set, it concatenates as an empty string, which leaves a path
        // relative to the working directory.
        string strPath = m_strPath + strFishID + "/";
        return strPath;
    }
    public void SetFileFolderPath(string strPath)
    {
        m_strPath = strPath;
    }
}
