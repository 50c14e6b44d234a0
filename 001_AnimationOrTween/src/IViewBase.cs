using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared part of the view bases (IView_Tiny, IViewInner, IView_UI, IViewItem): the cached object,
/// the panel that brings the view in and dismisses it, and child lookups by name.
/// </summary>
public class IViewBase : MonoBehaviour
{
    static readonly Dictionary<string, IViewBase> s_views = new Dictionary<string, IViewBase>();

    public GameObject mGo { get { return gameObject; } }
    [NonSerialized] public Transform mTm;
    [NonSerialized] public ViewPanel mPanel;
    /// <summary>Destroyed after it is dismissed, instead of only hidden.</summary>
    public bool m_bDestroy;

    public bool Running { get { return mPanel != null && mPanel.Running; } }

    protected void InitView()
    {
        mTm = transform;
        mPanel = new ViewPanel(this);
        s_views[name.Replace("(Clone)", "")] = this;
        SetCtrlText();
    }

    /// <summary>
    /// The live view registered under the name, else a new one from the prefab in folder, which
    /// starts hidden under the UI root.
    /// </summary>
    protected static IViewBase InstantiateView(string folder, string strName)
    {
        string key = strName.Substring(strName.LastIndexOf('/') + 1);
        IViewBase view;
        if (s_views.TryGetValue(key, out view) && view)
            return view;
        UnityEngine.Object prefab = Resources.Load(folder + strName);
        GameObject go = prefab ? Instantiate(prefab) as GameObject : null;
        if (go == null)
        {
            Debug.LogError("InstantiateIt fail: " + folder + strName);
            return null;
        }
        go.name = key;
        view = go.GetComponent<IViewBase>();
        if (view == null)
            return null;
        view.SetParent(null);
        go.SetActive(false);
        return view;
    }

    /// <summary>Puts the view under parent (the UI root when null) at the parent's origin.</summary>
    public void SetParent(Transform parent)
    {
        if (parent == null && PreStart.Instance != null)
            parent = PreStart.Instance.UIRoot;
        transform.parent = parent;
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Shows count items in grid: clones objItem for those listItem lacks (wire hooks each new one
    /// up with its index), hides the items past count and lays the grid out.
    /// </summary>
    protected static void ShowGridItems(UIGrid grid, GameObject objItem, List<GameObject> listItem, int count, Action<GameObject, int> wire)
    {
        for (int i = listItem.Count; i < count; i++)
        {
            GameObject go = Instantiate(objItem) as GameObject;
            go.transform.parent = grid.transform;
            go.transform.localScale = Vector3.one;
            wire(go, i);
            listItem.Add(go);
        }
        for (int i = 0; i < listItem.Count; i++)
            listItem[i].SetActive(i < count);
        grid.Reposition();
    }

    public T GiveValue<T>(string childName) where T : Component
    {
        GameObject go = _TCommonFunc.FindChildInObject(gameObject, childName);
        return go == null ? null : go.GetComponent<T>();
    }

    public void SetTitleText(GameObject go, string path, string key)
    {
        TCommonFunc.SetText(go, path, key);
    }

    public void SetTitleImage(GameObject go, string path, string key)
    {
        GameObject child = _TCommonFunc.FindChildInObject(go, path, true);
        if (child != null)
            child.GetComponent<UITexture>().mainTexture = Resources.Load("UI/Title/" + key, typeof(Texture)) as Texture;
    }

    protected virtual void SetCtrlText()
    {
    }

    protected static float PoseTime(Pose pose)
    {
        return pose == Pose.Nil ? 0f : pose == Pose.Fast ? 0.15f : 0.3f;
    }

    protected void BringIn(float time)
    {
        mGo.SetActive(true);
        mPanel.BringIn(time);
    }

    protected void DisMiss(float time)
    {
        mPanel.DisMiss(time);
    }
}
