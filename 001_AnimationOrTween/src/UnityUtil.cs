using UnityEngine;

/// <summary>Loads the quest mark ("!") onto a button.</summary>
public static class UnityUtil
{
    public static GameObject LoadQuestMark(Transform parent, Vector3 vPos)
    {
        Object prefab = Resources.Load("UI/Common/QuestMark");
        GameObject go = prefab ? Object.Instantiate(prefab) as GameObject : new GameObject("QuestMark");
        go.transform.parent = parent;
        go.transform.localPosition = vPos;
        go.transform.localScale = Vector3.one;
        return go;
    }
}
