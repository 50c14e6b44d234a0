// Stand-in for NGUI (the UI kit): buttons, listeners, toggles and sliders call their handlers when fired; grids lay children out by cell size.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public static UIButton current;
    public List<EventDelegate> onClick = new List<EventDelegate>();
    public bool isEnabled = true;
    string mNormalSprite;
    public string normalSprite
    {
        get => mNormalSprite;
        set { mNormalSprite = value; if (Sprite) Sprite.spriteName = value; }
    }
    public UILabel Text => GetComponentInChildren<UILabel>(true);
    public UISprite Sprite => GetComponentInChildren<UISprite>(true);
    protected virtual void OnClick()
    {
        if (current != null || !isEnabled) return;
        current = this;
        try { EventDelegate.Execute(onClick); } finally { current = null; }
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public VoidDelegate onClick;
    void OnClick() { onClick?.Invoke(gameObject); }
}

public class UIToggle : MonoBehaviour
{
    static readonly List<UIToggle> list = new List<UIToggle>();
    public int group;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] bool mValue;
    public bool value
    {
        get => mValue;
        set
        {
            if (mValue == value) return;
            if (value && group != 0)
                foreach (UIToggle t in list.ToArray()) if (t != this && t && t.group == group) t.value = false;
            mValue = value;
            EventDelegate.Execute(onChange);
        }
    }
    void Awake() { list.Add(this); }
    void OnDestroy() { list.Remove(this); }
    void OnClick() { if (enabled && (group == 0 || !value)) value = !value; }
}

public class UIInput : MonoBehaviour
{
    public string value = "";
}

public class UIProgressBar : MonoBehaviour
{
    public UIWidget foregroundWidget;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public Action onDragFinished;
    float mValue = 1f;
    public float value
    {
        get => mValue;
        set
        {
            float v = Mathf.Clamp01(value);
            if (mValue == v) return;
            mValue = v;
            EventDelegate.Execute(onChange);
        }
    }
}

public class UISlider : UIProgressBar { }
public class UIScrollBar : UIProgressBar { }

public class UIScrollView : MonoBehaviour
{
    public UIProgressBar horizontalScrollBar, verticalScrollBar;
    public bool restrictWithinPanel = true;
    public void ResetPosition()
    {
        if (horizontalScrollBar) horizontalScrollBar.value = 0f;
        if (verticalScrollBar) verticalScrollBar.value = 0f;
    }
    public void InvalidateBounds() { }
}

public class UICenterOnChild : MonoBehaviour
{
    public Action onFinished;
}

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f, cellHeight = 200f;
    public bool repositionNow;
    public BetterList<Transform> GetChildList()
    {
        var list = new BetterList<Transform>();
        foreach (Transform t in transform) list.Add(t);
        return list;
    }
    public Transform GetChild(int index) => index < transform.childCount ? transform.GetChild(index) : null;
    public void Reposition()
    {
        int x = 0;
        // Every child goes in one row, cellWidth apart, and keeps its z; NGUI's UIGrid also uses
        // cellHeight, maxPerLine and sorting, so it can lay children out in several rows.
        foreach (Transform t in GetChildList()) t.localPosition = new Vector3(cellWidth * x++, 0f, t.localPosition.z);
    }
    void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }
}

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);
    public int itemSize = 100;
    public bool cullContent = true;
    public OnInitializeItem onInitializeItem;
    protected Transform mTrans;
    protected UIPanel mPanel;
    protected UIScrollView mScroll;
    protected bool mHorizontal;
    protected bool mFirstTime = true;
    protected BetterList<Transform> mChildren = new BetterList<Transform>();
    protected virtual void Start()
    {
        SortBasedOnScrollMovement();
        WrapContent();
        mFirstTime = false;
    }
    protected bool CacheScrollView()
    {
        mTrans = transform;
        mPanel = GetComponentInParent<UIPanel>();
        mScroll = mPanel ? mPanel.GetComponent<UIScrollView>() : null;
        if (!mScroll) return false;
        // This is always true in this stub; NGUI takes it from the scroll view's movement setting.
        mHorizontal = true;
        return true;
    }
    public virtual void SortBasedOnScrollMovement() { }
    protected virtual void ResetChildPositions() { }
    /// <summary>
    /// This is empty here, so children never move and onInitializeItem is never called; NGUI's
    /// WrapContent repositions the children and fills each one through UpdateItem.
    /// </summary>
    public virtual void WrapContent() { }
    protected virtual void UpdateItem(Transform item, int index) { }
}
