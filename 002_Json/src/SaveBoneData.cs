/*
 * Holds a string-to-string dictionary that the constructor creates and Init empties.
 */
using System.Collections.Generic;

public class SaveBoneData
{
    private Dictionary<string, string> mDict_Bone;

    public SaveBoneData()
    {
        mDict_Bone = new Dictionary<string, string>();
    }

    public void Init()
    {
        mDict_Bone.Clear();
    }

    public void ChangeBoneName(UnityEngine.Transform tran)
    {
    }
}
