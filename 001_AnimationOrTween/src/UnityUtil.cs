/*
 * Loads the quest-mark prefab under a button and keeps it in step with whether an equipment quest
 * runs; callers store the mark UpdateEquipQuestMark returns and pass it back on the next call.
 */
using UnityEngine;

/// <summary>Loads the quest mark ("!") onto a button.</summary>
public static class UnityUtil
{
    public static GameObject LoadQuestMark(Transform parent, Vector3 vPos)
    {
        GameObject go = Object.Instantiate(Resources.Load("UI/Common/QuestMark")) as GameObject;
        go.transform.parent = parent;
        go.transform.localPosition = vPos;
        // Setting transform.parent keeps the world scale, so the local scale is reset to match the
        // parent's.
        go.transform.localScale = Vector3.one;
        return go;
    }

    /// <summary>The button's mark, kept while an equipment quest runs.</summary>
    public static GameObject UpdateEquipQuestMark(GameObject goMark, Transform tmButton)
    {
        bool bMark = QuestInfo.Instance.CheckRunningQuest_Category("equipment");
        if (bMark && goMark == null)
            return LoadQuestMark(tmButton, new Vector3(0f, 40f, 0f));
        if (!bMark && goMark != null)
            Object.Destroy(goMark);
        return goMark;
    }
}
