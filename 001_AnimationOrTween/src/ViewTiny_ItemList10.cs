/*
 * Lists a batch of FishingItem entries as rows in a scrollable grid. InitData clears the grid and
 * instantiates one row per item from m_goItemBasePrefab. Each row shows the name in its grade
 * colour, attribute lines chosen by item type, and a grade or count line. Tapping a row opens
 * ViewTiny_ItemDetail in Bag mode. Adjust, called once the rows exist, stacks the scroll panel and
 * each row's GoodsItem panel above the popup and resets the scroll over the next frames. The close
 * button, the confirm button and the escape key all go through OnJudge.
 */
using System.Collections.Generic;
using UnityEngine;

public class ViewTiny_ItemList10 : IView_Tiny
{
    public GameObject m_goItemBasePrefab;
    public UIGrid m_grid;
    public UIPanel m_panelScroll;
    public UIButton m_btnClose;
    public UIButton m_btnJudge;
    public UILabel m_enter;
    /// <summary>
    /// Invoked from OnJudge before Out; when it is null, the callback step is skipped.
    /// </summary>
    public System.Action m_callBackJudge;
    /// <summary>
    /// These fields are scratch references that GetNewItem reassigns for every row, so after
    /// InitData they refer to the last row only.
    /// </summary>
    GameObject m_goTemp;
    Transform m_tmTemp;
    Transform m_iconParent;
    Transform m_rightParent;
    UISprite[] m_sprArrStarMark;
    UILabel m_lblAttr1;
    UILabel m_lblAttr2;
    UILabel m_lblNum;
    string strName;
    bool m_bLoadOK;

    public static ViewTiny_ItemList10 Instance
    {
        get
        {
            return InstantiateIt("ViewTiny_ItemList10") as ViewTiny_ItemList10;
        }
    }

    protected override void Awake()
    {
        TCommonFunc.SetText(gameObject, "text1", LocalizationKey._Confirm);
        base.Awake();
        m_bDestroy = true;

        EventDelegate.Add(m_btnClose.onClick, () =>
        {
            OnJudge();
        });
        EventDelegate.Add(m_btnJudge.onClick, () =>
        {
            OnJudge();
        });
        SetTitleText(gameObject, "bg/bg01Top/lblTitle", LocalizationKey._Tenevensmoke);
    }

    public void InitData(System.Collections.Generic.List<FishingItem> listItem)
    {
        // The grid is cleared first, so a repeated InitData replaces the rows instead of adding to
        // them.
        ClearGrid();

        for (int ii = 0; ii < listItem.Count; ++ii)
        {
            GetNewItem(ShopItemData.Create(listItem[ii].m_strItemID), listItem[ii]);
        }
    }

    void ClearGrid()
    {
        while (m_grid.transform.childCount > 0)
        {
            // DestroyImmediate removes the child at once, so childCount drops on each pass;
            // Destroy only takes effect at the end of the frame, and this loop would never end.
            DestroyImmediate(m_grid.transform.GetChild(0).gameObject);
        }
    }

    void GetNewItem(ShopItemData sData, FishingItem item)
    {
        m_goTemp = Instantiate(m_goItemBasePrefab);
        // The closure captures this row's sData and item, so each row opens its own item; iCount2
        // of 0 suppresses the detail's count range line.
        m_goTemp.AddComponent<OnclickOriginal>().onClick = delegate
        {
            ViewTiny_ItemDetail detailBox = ViewTiny_ItemDetail.Instance;
            detailBox.Init(sData.m_strItemID, item.m_iCount, 0, item.m_strAttr, BagViewType.Bag);
            detailBox.In();
        };

        m_tmTemp = m_goTemp.transform;
        m_tmTemp.parent = m_grid.transform;
        m_tmTemp.localPosition = Vector3.zero;
        m_tmTemp.localScale = Vector3.one;

        m_iconParent = m_tmTemp.FindChild("IconParent");

        GameObject goTemp = _TCommonFunc.FindChildInObject(m_goTemp, "GoodsItem");
        ViewInner_GoodsItem goodItem = goTemp.GetComponent<ViewInner_GoodsItem>();
        goodItem.InitData(-1, sData.m_iGrade, item.m_strItemID);

        m_rightParent = m_tmTemp.FindChild("bgRight");
        // The grade colour string from ShopInfo is put in front of the localized name, so the
        // whole name takes that colour.
        strName = string.Format("{0}{1}", ShopInfo.GetGradeColorStr(sData.m_iGrade), LocalizationFish.Get(sData.m_strItemID));
        m_rightParent.FindChild("lblItemName").GetComponent<UILabel>().text = strName;
        m_lblAttr1 = m_rightParent.FindChild("lblAttr1").GetComponent<UILabel>();
        m_lblAttr2 = m_rightParent.FindChild("lblAttr2").GetComponent<UILabel>();
        m_lblNum = m_rightParent.FindChild("lblNum").GetComponent<UILabel>();

        // The view item type picks the attribute lines: rod and reel fill only the first line,
        // using the upgrade level; lure and line fill both lines; Etc uses booster text; other
        // types keep the prefab text.
        bool bRod = sData.m_viewItemType == BagViewItemType.Rod;
        bool bReel = sData.m_viewItemType == BagViewItemType.Reel;
        bool bLure = sData.m_viewItemType == BagViewItemType.Lure;
        bool bLine = sData.m_viewItemType == BagViewItemType.Line;
        bool bEtc = sData.m_viewItemType == BagViewItemType.Etc;

        if (bRod)
        {
            m_lblAttr1.text = LocalizationFish.Get("*B1_Info_RodHarm") + GameData.GetRodAttr1(sData.m_strItemID, sData.m_iUpgrade);
        }
        else if (bReel)
        {
            m_lblAttr1.text = LocalizationFish.Get("*B1_Info_ReelHarm") + GameData.GetReelAttr1(sData.m_strItemID, sData.m_iUpgrade);
        }
        else if (bLure)
        {
            m_lblAttr1.text = LocalizationFish.Get("*B1_Info_BigFish_Prob") + GameData.GetLureAttr1(sData.m_strItemID);
            m_lblAttr2.text = LocalizationFish.Get("*B1_Info_FishRarity") + GameData.GetLureAttr2(sData.m_strItemID);
        }
        else if (bLine)
        {
            m_lblAttr1.text = LocalizationFish.Get("*B1_Info_FishWire_Effic") + GameData.GetLineAttr1(sData.m_strItemID);
            m_lblAttr2.text = LocalizationFish.Get("*B1_Info_Fish_WireLength") + GameData.GetLineAttr2(sData.m_strItemID);
        }
        else if (bEtc)
        {
            string strKey = string.Empty;
            // GetBoosterAttr1 returns the value and writes the label key through ref, and the
            // label shows the key followed by the value.
            string strValue = GameData.GetBoosterAttr1(sData.m_strItemID, ref strKey);
            m_lblAttr1.text = strKey + strValue;
        }

        // Here rod and reel are detected from the item ID. Grade 0 leaves lblNum at its prefab
        // text, and all other types show the count description and item.m_iCount.
        if (BaseGameData.IsRod(sData.m_strItemID) || BaseGameData.IsReel(sData.m_strItemID))
        {
            if(sData.m_iGrade > 0)
            {
                // "[ffe400]" is an NGUI colour tag that tints the rest of the label.
                m_lblNum.text = "[ffe400]" + LocalizationFish.Get("*B1_Option_Property", sData.m_iGrade);
            }
        }
        else
        {
            m_lblNum.text = "[ffe400]" + LocalizationFish.Get(LocalizationKey._Shop_Duration_CountDescription) + " " + LocalizationFish.Get(LocalizationKey._Shop_Duration_Count, item.m_iCount);
        }
    }

    void OnJudge()
    {
        // The mask lock, the callback and the sound come before Out here, so the callback runs
        // while the list is still up.
        ViewMask.Instance.LockSecond();
        if (m_callBackJudge != null)
        {
            m_callBackJudge();
        }
        SoundManager.Instance.PlayUISound(UI_SOUND.BTN);
        Out();
    }

    public override void In(Pose pose = Pose.Normal)
    {
        // The pose argument is ignored, and the view always enters through the In(float) overload
        // with 0.
        In(0f);
    }

    public void Adjust()
    {
        StartCoroutine(_Adjust());
    }

    System.Collections.IEnumerator _Adjust()
    {
        yield return null;

        // Layers relative to the popup panel: with base depth 10, the scroll panel gets 11 and
        // each row's GoodsItem panel gets 13, so the items draw above the scroll content.
        int baseDepth = mPanel.depth;
        m_panelScroll.depth = baseDepth + 1;

        for (int ii = 0; ii < m_grid.GetChildList().size; ++ii)
        {
            GameObject goTemp = _TCommonFunc.FindChildInObject(m_grid.GetChild(ii).gameObject, "GoodsItem");
            ViewInner_GoodsItem goodItem = goTemp.GetComponent<ViewInner_GoodsItem>();
            goodItem.gameObject.GetComponent<UIPanel>().depth = baseDepth + 3;
        }

        UIScrollView objView = m_grid.transform.parent.gameObject.GetComponent<UIScrollView>();
        // Each step waits a frame: the scroll bar goes to 0, then ResetPosition, then the grid is
        // flagged to reposition on its next update.
        objView.verticalScrollBar.value = 0f;
        yield return null;
        objView.ResetPosition();

        yield return null;
        m_grid.repositionNow = true;
    }

    public override void Out(Pose pose = Pose.Fast)
    {
        base.Out(pose);
    }

    public override void OnTinyEscape()
    {
        OnJudge();
    }
}
