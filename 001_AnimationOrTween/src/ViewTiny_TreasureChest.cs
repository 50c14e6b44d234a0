/*
 * Runs the treasure chest (gacha) screen, where the player picks one of three chests, views its
 * merged prize list and draws one or ten prizes. Choosing a chest by button, arrow or drag goes
 * through OnBoxBtn, which loads that chest's GachaData, rebuilds the pooled prize rows and updates
 * the price buttons. A draw is rolled on the client by weighted random choice, with a running
 * "box" quest able to replace the prize, and passed to PhantomOfService with a result callback. On
 * success, _OpenChest plays the key and box-opening animations and particles, shows the detail or
 * ten-item view, and waits for it to close before restoring the idle box state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;

/// <summary>
/// A singleton view: Awake stores the instance, OnDestroy clears it, and the Instance getter
/// creates the view on demand. The state shared by its methods is m_CurrChestType, m_CurrGachaData
/// and m_listCurrChest.
/// </summary>
public class ViewTiny_TreasureChest : IView_Tiny
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance only instantiates a new view while none
    /// is alive.
    /// </summary>
    static ViewTiny_TreasureChest _instance;
    #region Variable
    /// <summary>
    /// The title fade cycle: Up fades in, ShowWaiting holds, Down fades out, and HideWaiting idles.
    /// The declaration order matters because m_actTitleState is indexed by these int values.
    /// </summary>
    enum TitleState
    {
        Up,
        Down,
        ShowWaiting,
        HideWaiting
    }
    /// <summary>
    /// Shared alpha of the title label and the arrows. TitleUp raises it and TitleDown lowers it.
    /// </summary>
    float m_fCurrAlpha = 0;
    float m_fShowWaiting = 0;
    float m_fHideWaiting = 0;
    /// <summary>
    /// Changed only through TitleStateTo, which also sets which arrows are visible for the current
    /// chest.
    /// </summary>
    TitleState m_eCurrTitleState = TitleState.Up;
    /// <summary>
    /// One step method per TitleState, indexed by (int)state. It is filled at the end of Awake.
    /// </summary>
    System.Action[] m_actTitleState;
    GachaData m_CurrGachaData = null;
    /// <summary>
    /// The current chest's prize entries as loaded, before merging. The draw methods roll against
    /// this list, not against the merged display copy.
    /// </summary>
    List<GachaItemData> m_listCurrChest = null;
    GameObject m_goKeyModel = null;
    #endregion

    #region Vaiable_Ctrl
    //go
    GameObject m_goMark = null;
    //button
    public UIButton m_btnBack = null;
    public UIButton m_btnGoBag = null;
    //NGUIPanel
    public UIPanel m_paneTop = null;
    public UIPanel m_panelScollItem = null;
    //target arrow
    public UISprite[] m_targetArrows = null;
    //TestDrag
    public TestDrag m_DragCtrl;
    //go
    public GameObject m_goBoxModelParent = null;
    //sprite
    public UISprite m_sprArrowLeft = null;
    public UISprite m_sprArrowRight = null;
    //button
    public UIButton m_BtnArrowLeft = null;
    public UIButton m_BtnArrowRight = null;
    //label
    public UILabel m_lblBoxTitle = null;
    //go
    public GameObject m_goBoxBgLight = null;
    //label
    public UILabel[] m_arrLblKeyCount = null;
    //tranform
    public GameObject[] m_arrGoBoxBtn = null;
    //model
    public GameObject[] m_arrGoBoxModel = null;
    public GameObject[] m_arrGoBoxModelMirror = null;
    ChestType m_CurrChestType = ChestType.Nil;
    //go
    public GameObject m_goKeyBtnType_King = null;
    public GameObject m_goKeyBtnType_NotKing = null;
    //normal
    public UIButton m_btnLucky = null;
    public UILabel m_lblLuckyPrice = null;
    public UISprite m_sprBtnKeyIcon = null;
    public UISprite m_sprUseKeyIcon = null;
    //king
    public UIButton m_btnLuckyKing = null;
    public UISprite m_sprBtnKingKeyIcon = null;
    public UILabel m_lblLuckyKingPrice = null;
    //TEN
    public UIButton m_btnLuckyKing10 = null;
    public UILabel m_lblLuckyKing10Price = null;
    //animation
    public AnimationClip[] OpenTheBox = null;
    public AnimationClip[] CloseTheBox = null;
    //item
    public GameObject[] m_item;
    public GameObject m_goBaseItem = null;
    public UIGrid m_grid;
    public UIScrollView m_scrollView;
    //particle
    ParticleSystem m_particleBg = null;
    ParticleSystem m_particleOpenBox = null;
    ParticleSystem m_particleGotKey = null;
    //equip ctrl
    [HideInInspector]
    public ViewInner_EquipQuest m_equipCtrl = null;

    public System.Action m_actCloseView;
    /// <summary>
    /// A pool of prize rows reused across chest switches. Rows beyond the current chest's prize
    /// count are hidden rather than destroyed.
    /// </summary>
    List<GameObject> m_listItem = new List<GameObject>();
    /// <summary>
    /// True from the start of JudgeItemList until the grid and scroll view have been reset, two
    /// frames later.
    /// </summary>
    bool m_bOnItemLoad = false;
    string m_CurrKeyId = null;
    UIPanel m_ClipPanel = null;
    Transform m_tmCurrBoxBtn = null;

    /// <summary>
    /// Holds the last single-draw request built by GetNewReq. The same object is returned to the
    /// caller.
    /// </summary>
    ___FishingReqGacha m_reqGacha = null;
    ViewTiny_ItemDetail m_viewDetail = null;
    ViewTiny_ItemList10 m_viewList = null;
    /// <summary>
    /// The chest index selected on entry. CroutineIn passes it to OnBoxBtn, so it must be a valid
    /// index into the box arrays.
    /// </summary>
    [HideInInspector]
    public int m_iEntryIdxFromBoxBtn;
    #endregion
    #region Property
    //instance
    public static ViewTiny_TreasureChest Instance
    {
        // Lazy accessor. When no instance exists it instantiates the "ViewTiny_TreasureChest"
        // view, whose Awake then sets _instance for later calls.
        get
        {
            if (_instance == null)
            {
                return IView_Tiny.InstantiateIt("ViewTiny_TreasureChest") as ViewTiny_TreasureChest;
            }
            else
            {
                return _instance;
            }
        }
    }
    #endregion

    #region Magic_Function
    /// <summary>
    /// Wires every control once. The three box models start closed, on layers 19, 20 and 21. Box
    /// buttons, drag end and arrow buttons all go through OnBoxBtn. The three draw buttons do
    /// nothing while the drag control is enabled.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        _instance = this;
        m_goMark = ViewGrayBg.Instance.gameObject;
        m_ClipPanel = _TCommonFunc.FindChildInObject(this.gameObject, "ClipPanel").GetComponent<UIPanel>();

        // Assumes at least three box models. The same layering is repeated in In each time the
        // view opens.
        for (int a = 0; a < 3; a++)
        {
            InitCloseBox(m_arrGoBoxModel[a]);
            AdjustModelLayer(m_arrGoBoxModel[a], 19 + a);
        }

        m_equipCtrl = ViewInner_EquipQuest.Instance;
        for (int a = 0; a < m_arrGoBoxBtn.Length; a++)
        {
            // The loop index is copied so each click handler captures its own box index, not the
            // final value of a.
            int idx = a;
            m_arrGoBoxBtn[idx].GetComponent<UIEventListener>().onClick = (GameObject obj) =>
            {
                // Briefly blocks input so a second click can't start another switch during the
                // 0.15 s lock.
                ViewMask.Instance.LockSecond(0.15f);
                OnBtn(idx);
            };
        }
        // A finished drag selects the box it stopped on and starts the title fading in. A click
        // instead fades the title out (see OnBtn).
        m_DragCtrl.OnFinish = idx =>
        {
            OnBoxBtn(idx);
            SoundManager.Instance.PlayUISound(UI_SOUND.BoxMove);
            TitleStateTo(TitleState.Up);
        };
        EventDelegate.Add(m_btnLucky.onClick, () =>
        {
            if (m_DragCtrl.enabled == true) return;
            OnFeelLuckyGo(false);
        });
        EventDelegate.Add(m_btnLuckyKing.onClick, () =>
        {
            if (m_DragCtrl.enabled == true) return;
            OnFeelLuckyGo(true); ;
        });
        EventDelegate.Add(m_btnLuckyKing10.onClick, () =>
        {
            if (m_DragCtrl.enabled == true) return;
            OnFeelLuckyGo10();
        });
        EventDelegate.Add(m_btnBack.onClick, () =>
        {
            OnBack();
        });
        EventDelegate.Add(m_btnGoBag.onClick, () =>
        {
            OnGoBag();
        });
        EventDelegate.Add(m_BtnArrowLeft.onClick, () =>
        {
            OnLeft();
        });
        EventDelegate.Add(m_BtnArrowRight.onClick, () =>
        {
            OnRight();
        });
        // Sized HideWaiting + 1 so every declared state, 0 through 3, has a slot.
        m_actTitleState = new System.Action[(int)TitleState.HideWaiting + 1];
        m_actTitleState[(int)TitleState.Up] = TitleUp;
        m_actTitleState[(int)TitleState.Down] = TitleDown;
        m_actTitleState[(int)TitleState.ShowWaiting] = TitleShowWaiting;
        m_actTitleState[(int)TitleState.HideWaiting] = TitleHideWaiting;
    }
    /// <summary>
    /// Selecting by click or arrow also recenters the drag control on the chosen chest, after
    /// OnBoxBtn has updated m_CurrChestType.
    /// </summary>
    void OnBtn(int nIndex)
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.BoxClick);
        TitleStateTo(TitleState.Down);
        OnBoxBtn(nIndex);
        m_DragCtrl.CenterOn(m_CurrChestType);
    }
    /// <summary>
    /// Moves to another chest index based on the current chest: King goes to 2, Copper to 1 and
    /// Silver to 0. With ChestType.Nil nothing happens.
    /// </summary>
    void OnLeft()
    {
        if (m_CurrChestType == ChestType.King)
        {
            OnBtn(2);
        }
        else if (m_CurrChestType == ChestType.Copper)
        {
            OnBtn(1);
        }
        else if (m_CurrChestType == ChestType.Silver)
        {
            OnBtn(0);
        }
    }
    /// <summary>
    /// The mirror of OnLeft: King goes to 1, Copper to 0 and Silver to 2.
    /// </summary>
    void OnRight()
    {
        if (m_CurrChestType == ChestType.King)
        {
            OnBtn(1);
        }
        else if (m_CurrChestType == ChestType.Copper)
        {
            OnBtn(0);
        }
        else if (m_CurrChestType == ChestType.Silver)
        {
            OnBtn(2);
        }
    }
    /// <summary>
    /// Looks up the title label here, so m_lblBoxTitle is filled by this override before the title
    /// methods use it. The other calls set localized texts by key on fixed child paths.
    /// </summary>
    protected override void SetCtrlText()
    {
        m_lblBoxTitle = _TCommonFunc.FindChildInObject(this.gameObject, "Top/lblBoxTitle", true).GetComponent<UILabel>();
        TCommonFunc.SetText(this.gameObject, "UIAnchor/bottom/btnGoToBag/lblBag", "_Shop_MyBag");
        TCommonFunc.SetText(this.gameObject, "Bottom/bgBRight/Mode_King/bgLuckyKing/bgDes/lblDes", "Gacha_1Times");
        TCommonFunc.SetText(this.gameObject, "Bottom/bgBRight/Mode_King/bgLucky10/bgDes/lblDes", "Gacha_10Times");
        TCommonFunc.SetText(this.gameObject, "Bottom/bgBRight/Mode_King/bgLucky10/bgDes/lblDes1", "Gacha_10TimesDesc");
        TCommonFunc.SetText(this.gameObject, "Bottom/bgBRight/Mode_NotKing/bgFeelLucky/lblDes", "Gacha_1TimesPrompt");
        this.SetTitleText(this.gameObject, "Top/lblBoxTitle", "_MainView_Gacha");
    }
    void OnDestroy()
    {
        _instance = null;
    }
    /// <summary>
    /// Maps a box index 0 to 2 onto the "Box1" to "Box3" layers. Any other index is outside the
    /// array.
    /// </summary>
    int GetLayer(int nIndex)
    {
        string[] arrLayer = { "Box1", "Box2", "Box3" };
        int nLayer = LayerMask.NameToLayer(arrLayer[nIndex]);
        return nLayer;
    }
    /// <summary>
    /// Loads the background particle prefab, parents it under this view, and puts its whole
    /// hierarchy on the "BoxParticle" layer. Render queue 3060 draws it in Unity's transparent
    /// range, before the 3061 and 3100 effects made in Start.
    /// </summary>
    void CreateBoxParticle()
    {
        GameObject goPrefab = Instantiate(Resources.Load("ParticleEffect/Prefab/BX_beijing")) as GameObject;
        m_particleBg = goPrefab.transform.GetChild(0).GetComponent<ParticleSystem>();
        goPrefab.transform.parent = transform;
        goPrefab.transform.localPosition = new Vector3(0, -476, 0 + 718);
        goPrefab.transform.localScale = Vector3.one;
        int nParticle = LayerMask.NameToLayer("BoxParticle");
        foreach (Transform trans in goPrefab.GetComponentsInChildren<Transform>())
        {
            trans.gameObject.layer = nParticle;
        }
        foreach (Renderer rend in goPrefab.GetComponentsInChildren<Renderer>())
        {
            rend.material.renderQueue = 3060;
        }

    }
    /// <summary>
    /// Waits 0.25 s before building the particle effects. _OpenChest relies on m_particleBg,
    /// m_particleOpenBox and m_particleGotKey, so they exist only after this delay.
    /// </summary>
    IEnumerator Start()
    {
        yield return new WaitForSeconds(0.25f);
        CreateBoxParticle();
        Transform tmModelSpan = mTm.FindChild("Bottom/ModelSpan");
        int nLayer = LayerMask.NameToLayer("NGUI");
        GameObject go22 = Instantiate(Resources.Load("ParticleEffect/Prefab/Baoxiang")) as GameObject;
        go22.transform.parent = tmModelSpan;
        go22.transform.localPosition = new Vector3(0, 410, 0);
        m_particleOpenBox = go22.GetComponent<ParticleSystem>();
        foreach(Transform trans in  go22.GetComponentsInChildren<Transform>())
        {
            trans.gameObject.layer = nLayer;
        }
        foreach(Renderer rend in go22.GetComponentsInChildren<Renderer>())
        {
            rend.material.renderQueue = 3061;
        }
        GameObject goGold = Instantiate(Resources.Load("ParticleEffect/Prefab/BX_yaoshi")) as GameObject;
        goGold.transform.parent = tmModelSpan;
        // The key particle is parked at y 2000 under ModelSpan. _OpenChest activates it and
        // restarts it when a key is shown.
        goGold.transform.localPosition = new Vector3(0, 2000, 0);
        goGold.GetComponent<Renderer>().material.renderQueue = 3100;
        m_particleGotKey = goGold.GetComponent<ParticleSystem>();

    }
    #endregion

    #region Title
    /// <summary>
    /// Sets the arrow visibility for the current chest before changing state. King shows only the
    /// right arrow, Copper only the left, Silver both, and Nil leaves them as they are.
    /// </summary>
    void TitleStateTo(TitleState state)
    {
        switch (m_CurrChestType)
        {
            case ChestType.King:
                m_sprArrowLeft.enabled = false;
                m_sprArrowRight.enabled = true;
                break;
            case ChestType.Silver:
                m_sprArrowLeft.enabled = true;
                m_sprArrowRight.enabled = true;
                break;
            case ChestType.Copper:
                m_sprArrowLeft.enabled = true;
                m_sprArrowRight.enabled = false;
                break;
        }
        m_eCurrTitleState = state;
    }
    /// <summary>
    /// Writes the shared alpha only to widgets that are still enabled, so elements hidden by
    /// TitleDown or TitleStateTo keep their last alpha.
    /// </summary>
    void UpdateAlpha()
    {
        if (m_lblBoxTitle.enabled == true)
        {
            m_lblBoxTitle.alpha = m_fCurrAlpha;
        }
        if (m_sprArrowLeft.enabled == true)
        {
            m_sprArrowLeft.alpha = m_fCurrAlpha;
        }
        if (m_sprArrowRight.enabled == true)
        {
            m_sprArrowRight.alpha = m_fCurrAlpha;
        }
    }
    /// <summary>
    /// Fades in at 4 alpha per second, reaching 1 from 0 in about 0.25 s, then moves to the hold
    /// state.
    /// </summary>
    void TitleUp()
    {
        m_fCurrAlpha += Time.deltaTime * 4;
        UpdateAlpha();
        if (m_fCurrAlpha >= 1f)
        {
            TitleStateTo(TitleState.ShowWaiting);
        }
    }
    /// <summary>
    /// Holds the faded-in title for one second of accumulated frame time. It resets the timer so
    /// the next hold starts from zero.
    /// </summary>
    void TitleShowWaiting()
    {
        m_fShowWaiting += Time.deltaTime;
        if (m_fShowWaiting >= 1f)
        {
            m_fShowWaiting = 0;
            TitleStateTo(TitleState.Down);
        }

    }
    /// <summary>
    /// Fades out at 5 alpha per second, about 0.2 s from 1. At zero it disables the label and both
    /// arrows, which UpdateAlpha then leaves untouched.
    /// </summary>
    void TitleDown()
    {
        m_fCurrAlpha -= Time.deltaTime * 5;
        UpdateAlpha();
        if (m_fCurrAlpha <= 0f)
        {
            m_lblBoxTitle.enabled = false;
            m_sprArrowLeft.enabled = false;
            m_sprArrowRight.enabled = false;
            TitleStateTo(TitleState.HideWaiting);
        }
    }
    void TitleHideWaiting()
    {

    }
    #endregion

    #region BoxBtn

    /// <summary>
    /// Target arrows follow idx even when the chest doesn't change. The rest runs only on a real
    /// change: it updates the quest marks, moves the glow and the 1.04 scale to the new button,
    /// restores the old button's scale, and reloads the prize list and price buttons.
    /// </summary>
    void OnBoxBtn(int idx)
    {
        for (int a = 0; a < m_targetArrows.Length; a++)
        {
            if (idx == a)
            {
                m_targetArrows[a].enabled = true;
            }
            else
            {
                m_targetArrows[a].enabled = false;
            }
        }
        // Re-selecting the current chest stops here. Out resets m_CurrChestType to Nil, so the
        // first selection after reopening always refreshes.
        if (m_CurrChestType == (ChestType)idx) return;
        ViewMask.Instance.Lock(true);
        m_CurrChestType = (ChestType)idx;
        UpdateQuestMark();
        if (m_tmCurrBoxBtn != null)
        {
            m_tmCurrBoxBtn.localScale = Vector3.one;
        }
        m_goBoxBgLight.transform.parent = m_arrGoBoxBtn[idx].transform;
        m_goBoxBgLight.transform.localPosition = Vector3.zero;
        m_arrGoBoxBtn[idx].transform.localScale = new Vector3(1.04f, 1.04f, 1.04f);
        m_tmCurrBoxBtn = m_arrGoBoxBtn[idx].transform;
        // StartCoroutine runs JudgeItemList up to its first yield right away, so m_CurrGachaData
        // is already updated when RefreshKeyBtn reads it on the next line.
        RefreshItemList();
        RefreshKeyBtn();
        ViewMask.Instance.Lock(false);
    }

    void OnDragEnd(int idx)
    {

    }

    #endregion

    #region ItemList

    /// <summary>
    /// Label slots are fixed: 0 is King, 1 Silver, 2 Copper. The n0 format adds group separators,
    /// so 1200 keys show as "X1,200".
    /// </summary>
    void RefreshKeyCount()
    {
        m_arrLblKeyCount[0].text = (string.Format("X{0:n0}", UserInfo.Data.m_iBoxKey_King));
        m_arrLblKeyCount[1].text = (string.Format("X{0:n0}", UserInfo.Data.m_iBoxKey_Silver));
        m_arrLblKeyCount[2].text = (string.Format("X{0:n0}", UserInfo.Data.m_iBoxKey_Copper));
    }

    /// <summary>
    /// Shows the King or non-King button group and fills its icon and price. With a matching key
    /// the price reads "1"; otherwise King shows the cash price and Silver the gold price. Copper
    /// always shows the key price.
    /// </summary>
    void RefreshKeyBtn()
    {
        m_goKeyBtnType_King.SetActive(m_CurrChestType == ChestType.King);
        m_goKeyBtnType_NotKing.SetActive(m_CurrChestType != ChestType.King);
        switch (m_CurrChestType)
        {
            case ChestType.Nil:
                break;
            case ChestType.King:
                if (UserInfo.Data.m_iBoxKey_King > 0)
                {
                    m_sprBtnKingKeyIcon.spriteName = "Key_First";
                    m_lblLuckyKingPrice.text = "1";
                }
                else
                {
                    m_sprBtnKingKeyIcon.spriteName = "Stone_01";
                    m_lblLuckyKingPrice.text = m_CurrGachaData.m_iCashPrice.ToString("n0");
                }
                // The ten-draw price is ten single cash prices minus 40. For example, a cash price
                // of 30 gives 30 × 10 − 40 = 260.
                m_lblLuckyKing10Price.text = (m_CurrGachaData.m_iCashPrice * 10 - 40).ToString("n0");
                break;
            case ChestType.Silver:
                m_sprUseKeyIcon.spriteName = "keySilver";
                m_goKeyBtnType_NotKing.GetComponentInChildren<UISprite>().spriteName = "SilverLuckydrawbox";
                if (UserInfo.Data.m_iBoxKey_Silver > 0)
                {
                    m_sprBtnKeyIcon.spriteName = "Key_Second";
                    m_lblLuckyPrice.text = "1";
                }
                else
                {
                    m_sprBtnKeyIcon.spriteName = "Shit_01";
                    m_lblLuckyPrice.text = m_CurrGachaData.m_iGoldPrice.ToString("n0");
                }
                break;
            case ChestType.Copper:
                m_goKeyBtnType_NotKing.GetComponentInChildren<UISprite>().spriteName = "IronLuckydrawbox";
                m_sprUseKeyIcon.spriteName = "keyCopper";
                m_sprBtnKeyIcon.spriteName = "Key_Third";
                m_lblLuckyPrice.text = "1";
                break;
        }
    }

    void RefreshItemList()
    {
        StartCoroutine(JudgeItemList());
    }

    /// <summary>
    /// Loads the GachaData for the chest type and player level, merges duplicate items into one row
    /// each, fills the pooled rows, then waits a frame before repositioning the grid and another
    /// before resetting the scroll view.
    /// </summary>
    IEnumerator JudgeItemList()
    {
        m_bOnItemLoad = true;
        switch (m_CurrChestType)
        {
            case ChestType.King:
                m_CurrGachaData = BaseGameData.GetCashGacha(UserInfo.Data.m_iLevel);
                break;
            case ChestType.Silver:
                m_CurrGachaData = BaseGameData.GetGoldGacha(UserInfo.Data.m_iLevel);
                break;
            case ChestType.Copper:
                m_CurrGachaData = BaseGameData.GetTicketGacha(UserInfo.Data.m_iLevel);
                break;
        }
        // New GachaItemData objects are built from each entry, so the min/max merge below changes
        // these objects and not the entries in m_listCurrChest.
        List<GachaItemData> listData2 = new List<GachaItemData>();
        m_listCurrChest = m_CurrGachaData.m_listItem;
        foreach (GachaItemData data in m_listCurrChest)
        {
            listData2.Add(new GachaItemData(data));
        }
        // After this call, each item ID keeps its first entry with the widest count range, and
        // later duplicates are null.
        SeitonChestItemList(0, listData2);
        int idx = 0;
        // idx counts only non-null rows, so the visible rows stay contiguous even where duplicates
        // were removed.
        for (int a = 0; a < listData2.Count; a++)
        {
            if (listData2[a] == null) continue;
            GiveNewItem(listData2[a], idx);
            idx++;
        }
        // Rows left from a chest with more prizes are hidden.
        for (int a = idx; a < m_listItem.Count; a++)
            m_listItem[a].SetActive(false);
        // The grid and scroll view are adjusted on later frames, after the newly activated rows
        // exist in the hierarchy.
        yield return null;
        m_grid.repositionNow = true;
        yield return null;
        m_scrollView.ResetPosition();
        m_bOnItemLoad = false;
    }

    /// <summary>
    /// DestroyImmediate removes the child at once, which lowers childCount and ends the loop. A
    /// deferred Destroy would leave child 0 in place until the end of the frame.
    /// </summary>
    void ClearGrid()
    {
        while (m_grid.transform.childCount > 0)
        {
            DestroyImmediate(m_grid.transform.GetChild(0).gameObject);
        }
    }
    /// <summary>
    /// Recursive merge. For each non-null entry from startIdx on, later entries with the same
    /// m_strItemID widen its range to the smaller minimum and larger maximum, then are set to null.
    /// For example, A 1–3 and A 2–5 become A 1–5 plus a null. Recursion ends when startIdx + 1
    /// reaches the count.
    /// </summary>
    void SeitonChestItemList(int startIdx, List<GachaItemData> list)
    {
        if (startIdx + 1 >= list.Count)
        {
            List<GachaItemData> seitonedList = new List<GachaItemData>();
            for (int a = 0; a < list.Count; a++)
            {
                if (list[a] != null)
                {
                    seitonedList.Add(list[a]);
                }
            }
            list = seitonedList;
            return;
        }
        GachaItemData startData = list[startIdx];
        if (startData == null)
        {
            SeitonChestItemList(++startIdx, list);
            return;
        }
        for (int a = startIdx + 1; a < list.Count ; a++)
        {
            if (list[a] == null) continue;
            if (startData.m_strItemID.Equals(list[a].m_strItemID))
            {
                startData.m_iMinCount = startData.m_iMinCount > list[a].m_iMinCount ? list[a].m_iMinCount : startData.m_iMinCount;
                startData.m_iMaxCount = startData.m_iMaxCount < list[a].m_iMaxCount ? list[a].m_iMaxCount : startData.m_iMaxCount;
                list[a] = null;
            }
        }
        list[startIdx] = startData;
        SeitonChestItemList(++startIdx, list);
    }
    /// <summary>
    /// Reuses the pooled row at idx when it exists and is non-null; otherwise it instantiates
    /// m_goBaseItem and appends it. Rows are stacked manually 170 units apart, so row 2 sits at y =
    /// −340.
    /// </summary>
    void GiveNewItem(GachaItemData data, int idx)
    {
        GameObject goItemObj = null;
        bool bNewAdd = true;
        if (idx < m_listItem.Count)
        {
            goItemObj = m_listItem[idx];
            bNewAdd = false;
            if (goItemObj == null)
            {
                bNewAdd = true;
            }
        }
        if (bNewAdd)
        {
            goItemObj = (GameObject)GameObject.Instantiate(m_goBaseItem);
            m_listItem.Add(goItemObj);
        }
        else
        {
            goItemObj = m_listItem[idx];
        }
        goItemObj.name = "00" + idx;
        Transform tmCopy = goItemObj.transform;
        tmCopy.parent = m_grid.transform;
        tmCopy.localScale = Vector3.one;
        tmCopy.localPosition = new Vector3(0, 170f * -idx, 0);
        goItemObj.SetActive(true);
        string strItemID = data.m_strItemID;
        ShopItemData prefab = ShopItemData.Create(data.m_strItemID);
        string strItemNumber = string.Format("{0}~{1}", data.m_iMinCount, data.m_iMaxCount);
        string strItemName = string.Format("{0}", LocalizationFish.Get(prefab.m_strItemID));
        tmCopy.FindChild("lblItemName").GetComponent<UILabel>().text = strItemName;
        tmCopy.FindChild("lblItemName").GetComponent<UILabel>().color = ShopInfo.GetGradeColor(prefab.m_iGrade);
        tmCopy.FindChild("lblItemName").GetComponent<UILabel>().effectColor = TCommonFunc.GetEffectColor(prefab.m_iGrade);
        Transform trIconParent = tmCopy.FindChild("IconParent");
        UILabel lblItemNum = tmCopy.FindChild("IconParent/GoodsItem/lblNum").GetComponent<UILabel>();
        // Rods and reels show no count range. Other items show "min~max", for example "2~5", in
        // the grade color.
        if (!BaseGameData.IsRod(data.m_strItemID) && !BaseGameData.IsReel(data.m_strItemID))
        {
            lblItemNum.text = strItemNumber;
            lblItemNum.color = ShopInfo.GetGradeColor(prefab.m_iGrade);
        }
        else
        {
            lblItemNum.text = string.Empty;
        }
        ViewInner_GoodsItem GoItem = trIconParent.FindChild("GoodsItem").gameObject.GetComponent<ViewInner_GoodsItem>();
        GoItem.InitData(-1, prefab.m_iGrade, prefab.m_strIcon);
        //insert a button componnet
        OnclickOriginal oriBtn = goItemObj.GetComponent<OnclickOriginal>();
        if (oriBtn == null)
        {
            oriBtn = goItemObj.AddComponent<OnclickOriginal>();
        }
        oriBtn.onClick = (GameObject obj) =>
            {
                SoundManager.Instance.PlayUISound(UI_SOUND.BoxClick);
                ViewTiny_ItemDetail detail = ViewTiny_ItemDetail.Instance;
                detail.Init(data.m_strItemID, data.m_iMinCount, data.m_iMaxCount, string.Empty, BagViewType.Shop);
                detail.In(Pose.Normal);
            };
    }

    #endregion

    #region TEN_And_One_Get_Prize

    /// <summary>
    /// A single draw. It stops if the bag is full, builds the request with GetNewReq, and sends it.
    /// The callback refreshes key counts and marks. On failure, −2 means not enough gold, −3 not
    /// enough jewels, and −4 to −6 show the missing-key dialog; other failure codes show nothing.
    /// On success the opening sequence starts.
    /// </summary>
    void OnFeelLuckyGo(bool isKing)
    {
        if (CheckBagSlotFull()) return;
        bool bestFourGrade = false;
        ___FishingReqGacha reqGacha = GetNewReq(out bestFourGrade, isKing);
        PhantomOfService.Instance.Judge_TreasureChest(reqGacha, (FishingResGacha res) =>
        {
            RefreshKeyCount();
            MarkMgr.Instance.ReStart();
            if (res.IsReturnFail == true)
            {
                switch (res.ReturnCode())
                {
                    case -2:
                        ViewTiny_Common.FastType_NotEnoughGold();
                        break;
                    case -3:
                        ViewTiny_Common.FastType_NotEnoughJewel();
                        break;
                    case -4:
                    case -5:
                    case -6://LackOfKey
                        ViewTiny_Common common2 = ViewTiny_Common.InstantiateIt();
                        common2.ActHide = null;
                        common2.ActJudge1 = (ViewTiny_Common view, bool yes) =>
                        {
                            view.Hide();
                        };
                        common2.m_lblContent.SetText("LackKey", true);
                        common2.m_btnYes1.Text.SetText("_Confirm", true);
                        common2.Show();
                        break;
                }
            }
            else
            {
                OnLuckyOver_One(reqGacha);
            }
            
        }, () =>
        {

        });
    }

    /// <summary>
    /// Builds ten requests. If none rolled a rod or reel of grade 4 or higher, the first is
    /// replaced by GetNewReq_SpecialAdd, which picks from grade-4 rods and reels. The ten-draw
    /// callback handles only the jewel shortage (−3) explicitly.
    /// </summary>
    void OnFeelLuckyGo10()
    {
        if (CheckBagSlotFull()) return;
        FishingReqGacha[] reqGachaArr = new FishingReqGacha[10];
        bool hasSpecialAdd = true;
        for (int a = 0; a < reqGachaArr.Length; a++)
        {
            bool bestFourGrade = false;
            reqGachaArr[a] = GetNewReq_For10(out bestFourGrade);
            if (bestFourGrade)
            {
                hasSpecialAdd = false;
            }
        }
        if (hasSpecialAdd)
        {
            reqGachaArr[0] = GetNewReq_SpecialAdd();
        }
        PhantomOfService.Instance.Judge_TreasureChest10(reqGachaArr, (FishingResGacha res, List<FishingItem> listItem) =>
        {
            RefreshKeyCount();
            if (res.IsReturnFail == true)
            {
                switch (res.ReturnCode())
                {
                    case -3://Jewel
                        ViewTiny_Common.FastType_NotEnoughJewel();
                        break;
                }
            }
            else
            {
                OnLuckyOver_Ten(listItem);
            }

        }, () =>
        {

        });
    }

    /// <summary>
    /// Builds the single-draw request in m_reqGacha. nType is 1 for Copper, 2 for Silver and 3 for
    /// King. Copper sets a ticket price. Silver and King set a ticket price if a key is held,
    /// otherwise the gold or cash price. GetOpenKeyId(request) later reads back which key is spent
    /// from these price fields.
    /// </summary>
    ___FishingReqGacha GetNewReq(out bool bestFourGrade, bool isKing)
    {
        m_reqGacha = new ___FishingReqGacha();
        m_reqGacha.m_strKeyTpye = m_CurrChestType.ToString();
        switch (m_CurrChestType)
        {
            case ChestType.Copper:
                m_reqGacha.nType = 1;
                m_reqGacha.m_iGachaTicketPrice = m_CurrGachaData.m_iTicketPrice;
                break;
            case ChestType.Silver:
                m_reqGacha.nType = 2;
                if (UserInfo.Data.m_iBoxKey_Silver > 0)
                {
                    m_reqGacha.m_iGachaGoldTicketPrice = m_CurrGachaData.m_iTicketPrice;
                }
                else
                {
                    m_reqGacha.m_iGoldPrice = m_CurrGachaData.m_iGoldPrice;
                }
                break;
            case ChestType.King:
                m_reqGacha.nType = 3;
                if (UserInfo.Data.m_iBoxKey_King > 0)
                {
                    m_reqGacha.m_iGachaCashTicketPrice = m_CurrGachaData.m_iTicketPrice;
                }
                else
                {
                    m_reqGacha.m_iCashPrice = m_CurrGachaData.m_iCashPrice;
                }
                break;
        }
        m_reqGacha.m_strGachaID = m_CurrGachaData.m_strID;
        string strItemAttr = string.Empty;
        QuestDataAndParam quest = FindGachaQuestInDoingQuest();
        // A King draw starts the weighted roll at 120 instead of 0 (see IFeelLucky).
        GachaItemData data = IFeelLucky(isKing);
        string strItemID = data.m_strItemID;
        // A running, incomplete "box" quest that matches this request's key replaces the rolled
        // prize with its target item. This applies only if the target is neither "none" nor a key.
        if (quest != null
            && quest.IsComplete == false
            && UserInfo.CheckQuest_TreasureChest(quest, GetOpenKeyId((FishingReqGacha)m_reqGacha))
            && quest.m_data.m_strPerformTarget != "none"
            && BaseGameData.IsKey(quest.m_data.m_strPerformTarget) == false)
        {
            strItemID = quest.m_data.m_strPerformTarget;
        }
        ShopItemData prefab = ShopItemData.Create(strItemID);
        bestFourGrade = false;
        int itemNumber = 1;
        // Rods and reels get a random option string for their grade and the prefab's buy count.
        // Grade 4 and up sets bestFourGrade, which the ten-draw uses.
        if ((BaseGameData.IsRod(strItemID) || BaseGameData.IsReel(strItemID)))
        {
            
            strItemAttr = BaseGameData.GetRandomRodOption(prefab.m_iGrade);
            itemNumber = prefab.m_iBuyCount;
            if (prefab.m_iGrade >= 4)
            {
                bestFourGrade = true;
            }
        }
        else
        {
            // Unity's int Random.Range excludes its upper bound, hence the +1. With min 2 and max
            // 5 the count is 2, 3, 4 or 5.
            itemNumber = UnityEngine.Random.Range(data.m_iMinCount, data.m_iMaxCount + 1);
        }
        m_reqGacha.m_strItemID = strItemID;
        m_reqGacha.m_iItemCount = itemNumber;
        m_reqGacha.m_strItemAttr = strItemAttr;
        return m_reqGacha;
    }

    /// <summary>
    /// One of the ten-draw requests. It always sets the cash price, so GetOpenKeyId maps it to
    /// "Key_First". Unlike GetNewReq, the quest override here doesn't check for "none" or key
    /// targets, and the normal roll starts from 0.
    /// </summary>
    FishingReqGacha GetNewReq_For10(out bool bestFourGrade)
    {
        FishingReqGacha reqGacha = new FishingReqGacha();
        reqGacha.m_iCashPrice = m_CurrGachaData.m_iCashPrice;
        reqGacha.m_strGachaID = m_CurrGachaData.m_strID;
        string strItemAttr = string.Empty;
        GachaItemData data = IFeelLucky(false);
        QuestDataAndParam quest = FindGachaQuestInDoingQuest();
        string strItemID = data.m_strItemID;
        if (quest != null && quest.IsComplete == false && UserInfo.CheckQuest_TreasureChest(quest, GetOpenKeyId(reqGacha)))
        {
            strItemID = quest.m_data.m_strPerformTarget;
        }
        ShopItemData prefab = ShopItemData.Create(strItemID);
        bestFourGrade = false;
        int itemNumber = 1;
        if ((BaseGameData.IsRod(strItemID) || BaseGameData.IsReel(strItemID)))
        {
            strItemAttr = BaseGameData.GetRandomRodOption(prefab.m_iGrade);
            itemNumber = prefab.m_iBuyCount;
            if (prefab.m_iGrade >= 4)
            {
                bestFourGrade = true;
            }
        }
        else
        {
            itemNumber = UnityEngine.Random.Range(data.m_iMinCount, data.m_iMaxCount + 1);
        }
        reqGacha.m_strItemID = strItemID;
        reqGacha.m_iItemCount = itemNumber;
        reqGacha.m_strItemAttr = strItemAttr;
        return reqGacha;
    }

    /// <summary>
    /// The guaranteed slot of a ten-draw. It takes a grade-4 rod or reel from IFeelLucky_Cash,
    /// unless a matching quest target replaces it. The option string and buy count come from the
    /// resulting item.
    /// </summary>
    FishingReqGacha GetNewReq_SpecialAdd()
    {
        FishingReqGacha reqGacha = new FishingReqGacha();
        reqGacha.m_iCashPrice = m_CurrGachaData.m_iCashPrice;
        reqGacha.m_strGachaID = m_CurrGachaData.m_strID;
        GachaItemData data = IFeelLucky_Cash();
        QuestDataAndParam quest = FindGachaQuestInDoingQuest();
        string strItemID = data.m_strItemID;
        if (quest != null && quest.IsComplete == false && UserInfo.CheckQuest_TreasureChest(quest, GetOpenKeyId(reqGacha)))
        {
            strItemID = quest.m_data.m_strPerformTarget;
        }
        ShopItemData prefab = ShopItemData.Create(strItemID);
        reqGacha.m_strItemID = strItemID;
        reqGacha.m_iItemCount = prefab.m_iBuyCount;
        reqGacha.m_strItemAttr = BaseGameData.GetRandomRodOption(prefab.m_iGrade);
        return reqGacha;
    }

    /// <summary>
    /// A single draw shows the prize in the item detail view, built from the request. It passes an
    /// empty list and clears m_viewList, so _OpenChest takes the detail branch.
    /// </summary>
    void OnLuckyOver_One(FishingReqGacha req)
    {
        ViewMask.Instance.Lock(true);
        m_viewList = null;
        m_viewDetail = ViewTiny_ItemDetail.Instance;
        m_viewDetail.Init(req.m_strItemID, req.m_iItemCount, 0, req.m_strItemAttr, BagViewType.Bag);
        List<FishingItem> trash = new List<FishingItem>();
        StartCoroutine(_OpenChest(trash));
    }

    /// <summary>
    /// Clears m_viewDetail so _OpenChest shows the ten-item list instead.
    /// </summary>
    void OnLuckyOver_Ten(List<FishingItem> listItem)
    {
        ViewMask.Instance.Lock(true);
        m_viewDetail = null;
        StartCoroutine(_OpenChest(listItem));
    }

    /// <summary>
    /// The opening sequence, all under the input mask. It loads the chest's key model and polls
    /// until the loader callback runs, then plays the key animation and waits its length. Next it
    /// plays Open on the box and its mirror and waits that length, shows a white flash, then the
    /// result view. It waits for that view to close, restores particles, saves, and plays Close
    /// again.
    /// </summary>
    IEnumerator _OpenChest(List<FishingItem> listItem)
    {
        ViewMask.Instance.Lock(true);
        yield return new WaitForSeconds(0.1f);
        string strID = GetChestModelID();
        bool getKeyOk = false;
        CreateFish.Instance.LoadFish(strID, new System.Action<GameObject>((GameObject obj) =>
            {
                obj.transform.parent = mTm.FindChild("Bottom");
                obj.transform.localPosition = new Vector3(0, 80, -400);
                obj.transform.localScale = new Vector3(200, 200, 200);
                int nLayer = LayerMask.NameToLayer("NGUI");
                foreach (Transform trans in obj.GetComponentsInChildren<Transform>())
                {
                    trans.gameObject.layer = nLayer;
                }
                m_goKeyModel = obj;
                Renderer renderer = m_goKeyModel.GetComponentInChildren<Renderer>();
                renderer.material.shader = Shader.Find("Unlit/Texture");
                getKeyOk = true;
            }));
        // Loading is asynchronous through the callback, so this loop waits until m_goKeyModel has
        // been set.
        while (getKeyOk == false)
        {
            yield return null;
        }
        // Quest progress for opening with this key is counted only once the in-game lesson state
        // is LessonEnd.
        if (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonEnd)
        {
            UserInfo.UpdateQuest_TreasureChest(GetOpenKeyId());
        }
        string strAni = FishAni.strAni[(int)FishAni.AnimationName.isJinggui];
        m_goKeyModel.SetActive(true);
        GameObject objAni = m_goKeyModel.GetComponentInChildren<Animation>().gameObject;
        objAni.GetComponent<Animation>().Play(strAni);
        m_particleGotKey.gameObject.SetActive(true);
        m_particleGotKey.Stop();
        m_particleGotKey.Play();
        SoundManager.Instance.PlayUISound(UI_SOUND.GetKeyFX);
        yield return new WaitForSeconds(objAni.GetComponent<Animation>()[strAni].length);
        //end key Gifts Get Chest ani
        int idx = (int)m_CurrChestType;
        Animation tempAni = m_arrGoBoxModel[(int)m_CurrChestType].GetComponent<Animation>();
        Animation tempAniMirror = m_arrGoBoxModelMirror[(int)m_CurrChestType].GetComponent<Animation>();
        // Close is stopped and a frame passes before Open is played, so the two clips don't run
        // together.
        tempAni.Stop("Close");
        tempAniMirror.Stop("Close");
        yield return null;
        tempAni.Play("Open");
        tempAniMirror.Play("Open");
        m_particleBg.Stop();
        m_particleOpenBox.Stop();
        m_particleOpenBox.Play();
        SoundManager.Instance.PlayUISound(UI_SOUND.BoxKaiFX);
        yield return new WaitForSeconds(tempAni["Open"].length);
        SoundManager.Instance.PlayUISound(UI_SOUND.GetKeyFXFinish);
        RefreshKeyBtn();
        ViewTiny_WhiteWhite.Instance.ShowOnce(0f, 0.3f, 0.45f);
        float waitWhite = 0.35f;
        yield return new WaitForSeconds(waitWhite);
        bool viewClose = false;
        // Both result views set viewClose in their close callback. That flag is what releases the
        // wait below.
        if (m_viewDetail != null)
        {
            m_viewDetail.m_actJudge = (ViewTiny_ItemDetail a) =>
            {
                viewClose = true;
                ViewMask.Instance.LockSecond(0.35f);
                UserInfo.CheckQuestCompleteAndShow();
            };
            m_viewDetail.In(Pose.Normal);
        }
        else if (listItem != null)
        {
            m_viewList = ViewTiny_ItemList10.Instance;
            m_viewList.m_callBackJudge = () =>
                {
                    viewClose = true;
                    ViewMask.Instance.LockSecond(0.35f);
                    UserInfo.CheckQuestCompleteAndShow();
                };
            m_viewList.In(Pose.Normal);
            // InitData and Adjust run only after the ten-item view reports Running.
            while (m_viewList.Running == false)
            {
                yield return null;
            }
            m_viewList.InitData(listItem);
            m_viewList.Adjust();
        }
        yield return null;
        yield return null;
        // The mask is lifted while the result view is still open, so the player can use it. The
        // wait below keeps the rest of the cleanup until it closes.
        ViewMask.Instance.Lock(false);
        while (viewClose == false)
        {
            yield return null;
        }
        yield return null;
        if (m_goKeyModel)
        {
            DestroyImmediate(m_goKeyModel);
        }
        m_particleBg.Play();
        m_particleOpenBox.Stop();
        m_particleGotKey.Stop();
        yield return null;
        UserInfo.SaveNow();
        yield return null;
        // After the save, a full .NET garbage collection is forced before the box is closed again.
        GC.Collect();
        tempAni.Play("Close");
        tempAniMirror.Play("Close");
        if (m_goMark != null && m_goMark.activeSelf)
        {
            m_goMark.SetActive(false);
        }
    }

    /// <summary>
    /// Chooses the key model loaded by _OpenChest for each chest. Nil gives an empty ID.
    /// </summary>
    string GetChestModelID()
    {
        string strID = string.Empty;
        switch (m_CurrChestType)
        {
            case ChestType.Nil:
                break;
            case ChestType.Copper:
                strID = "Key_01_01_01";
                break;
            case ChestType.Silver:
                strID = "Key_01_01_02";
                break;
            case ChestType.King:
                strID = "Key_01_01_03";
                break;
        }
        return strID;
    }
    #endregion

    #region Unfunction

    /// <summary>
    /// Weighted pick: adds up all m_fRatio values, rolls in [startRnd, total] and walks the list,
    /// subtracting each ratio until one exceeds the remainder. With ratios 100, 50, 30 and a King
    /// roll of 130, it is not below 100, leaving 30, and 50 &gt; 30 picks the second entry. If no
    /// entry is chosen, it rolls again.
    /// </summary>
    GachaItemData IFeelLucky(bool isKing = false)
    {
        float fPass = 0;
        foreach (GachaItemData data in m_listCurrChest)
        {
            fPass += (data.m_fRatio);
        }
        GachaItemData resultData = null;
        float startRnd = isKing ? 120 : 0;
        float fRnd = UnityEngine.Random.Range(startRnd, fPass);
        float fRndTemp = fRnd;
        for (int a = 0; a < m_listCurrChest.Count; a++)
        {
            float fRatio = m_listCurrChest[a].m_fRatio;
            if (fRatio > fRnd)
            {
                resultData = m_listCurrChest[a];
                break;
            }
            fRnd -= fRatio;
        }
        if (resultData == null)
        {
            return IFeelLucky(isKing);
        }
        return resultData;
    }

    /// <summary>
    /// Keeps entries whose maximum count is 1 and that are a rod or reel of grade exactly 4. It
    /// then picks one of these with equal chance, ignoring m_fRatio.
    /// </summary>
    GachaItemData IFeelLucky_Cash()
    {
        GachaItemData resultData = null;
        List<GachaItemData> listItemAll = new List<GachaItemData>();
        for (int a = 0; a < m_listCurrChest.Count; a++)
        {
            if (m_listCurrChest[a].m_iMaxCount == 1)
            {
                listItemAll.Add(m_listCurrChest[a]);
            }
        }
        List<GachaItemData> listItemHasCash = new List<GachaItemData>();
        for (int a = 0; a < listItemAll.Count; a++)
        {
            string strItemID = listItemAll[a].m_strItemID;
            if (BaseGameData.IsRod(strItemID))
            {
                if (BaseGameData.GetItemRod(strItemID).m_iGrade == 4)
                {
                    listItemHasCash.Add(listItemAll[a]);
                }
            }
            else if (BaseGameData.IsReel(listItemAll[a].m_strItemID))
            {
                if (BaseGameData.GetItemReel(strItemID).m_iGrade == 4)
                {
                    listItemHasCash.Add(listItemAll[a]);
                }
            }
        }
        int rndIdx = UnityEngine.Random.Range(0, listItemHasCash.Count);
        resultData = listItemHasCash[rndIdx];
        return resultData;
    }

    /// <summary>
    /// Returns the first running quest in the "box" category, or null if there is none. Only one
    /// such quest is taken into account here.
    /// </summary>
    QuestDataAndParam FindGachaQuestInDoingQuest()
    {
        List<QuestDataAndParam> list = QuestInfo.Instance.GetQuestList_Running();
        foreach (QuestDataAndParam data in list)
        {
            if (data.m_data.m_strCategory == "box")
            {
                return data;
            }
        }
        return null;
    }
    /// <summary>
    /// Derives the spent key from the price fields, checked in order: cash price or cash ticket
    /// gives "Key_First", gold price or gold ticket "Key_Second", plain ticket "Key_Third". With no
    /// price set it returns null, as it does for a null request.
    /// </summary>
    string GetOpenKeyId(FishingReqGacha reqGacha)
    {
        if (reqGacha == null) return null;
        if (reqGacha.m_iGachaCashTicketPrice > 0 || reqGacha.m_iCashPrice > 0)
        {
            return "Key_First";
        }
        else if (reqGacha.m_iGachaGoldTicketPrice > 0 || reqGacha.m_iGoldPrice > 0)
        {
            return "Key_Second";
        }
        else if (reqGacha.m_iGachaTicketPrice > 0)
        {
            return "Key_Third";
        }
        return null;
    }

    /// <summary>
    /// The same key mapping based on the selected chest instead of a request. Nil gives an empty
    /// string rather than null.
    /// </summary>
    string GetOpenKeyId()
    {
        string strKeyId = string.Empty;
        switch (m_CurrChestType)
        {
            case ChestType.Nil:
                break;
            case ChestType.King:
                strKeyId = "Key_First";
                break;
            case ChestType.Silver:
                strKeyId = "Key_Second";
                break;
            case ChestType.Copper:
                strKeyId = "Key_Third";
                break;
        }
        return strKeyId;
    }

    void OnGoBag()
    {
        // Unity stops a component's coroutines when its GameObject is deactivated. Hosting this
        // coroutine on PreStart lets the steps after mGo.SetActive(false) still run.
        PreStart.GoCoroutine(_OnGoBag());
    }

    /// <summary>
    /// Opens the bag on the rod tab and hands m_actCloseView to the shop as its hide callback. It
    /// then hides this view and logs a bag-entry analytics event.
    /// </summary>
    IEnumerator _OnGoBag()
    {
        ViewMask.Instance.LockSecond(0.4f);
        yield return new WaitForSeconds(0.15f);
        SoundManager.Instance.PlayUISound(UI_SOUND.B_GotoBag);
        ShopInfo.Instance.m_delegateHide = m_actCloseView;
        ShopInfo.Instance.ShowGotoInMy(-9999, BagViewItemType.Rod);
        yield return null;
        mGo.SetActive(false);
        Out(Pose.Fast);
        DataEyeSDK.Instance.OnEvent(DataEyeSDK.Bag + DataEyeSDK.Source, DataEyeSDK.InChest);
    }
    void OnBack()
    {
        PreStart.GoCoroutine(_OnBack());
    }
    /// <summary>
    /// Clears the equip quest, ends the chest timing event, runs the close callback, and brings the
    /// equip panel back over 0.2 s before hiding this view.
    /// </summary>
    IEnumerator _OnBack()
    {
        ViewMask.Instance.LockSecond(0.4f);
        SoundManager.Instance.PlayUISound(UI_SOUND.B_GotoBack);
        yield return new WaitForSeconds(0.15f);
        ViewInner_EquipQuest.Quest(null);
        DataEyeSDK.Instance.OnEventEnd_Time(DataEyeSDK.InChest);
        if (m_actCloseView != null)
            m_actCloseView();
        m_equipCtrl.mPanel.BringIn(0.2f);
        mGo.SetActive(false);
        Out(Pose.Fast);
    }

    /// <summary>
    /// The bag counts as full when item count reaches the rod slot count. For example, 20 slots and
    /// 20 items is full. It shows the bag-full dialog, whose "yes" goes to the bag, and returns
    /// true so the draw is cancelled.
    /// </summary>
    bool CheckBagSlotFull()
    {
        if (UserInfo.Data.m_iSlotRod <= UserInfo.Data.m_listItem.Count)
        {
            ViewTiny_Common view = ViewTiny_Common.FastType_BagSlotFull();
            view.ActJudge1 = (ViewTiny_Common v, bool yes) =>
            {
                v.Hide();
                if (yes)
                {
                    OnGoBag();
                }
            };
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sets the layer on the root and then on every transform that GetComponentsInChildren returns.
    /// </summary>
    void AdjustModelLayer(GameObject objModel, int nLayer)
    {
        objModel.layer = nLayer;
        foreach (Transform tran in objModel.GetComponentsInChildren<Transform>())
        {
            tran.gameObject.layer = nLayer;
        }
    }

    #endregion

    #region IView_Tiny_Override

    /// <summary>
    /// Re-applies the model layers, clears the chest's number mark and starts the analytics timer.
    /// base.In is called with Pose.Nil whatever pose was passed. The rest waits a frame, in
    /// CroutineIn, to use the panel depth.
    /// </summary>
    public override void In(Pose pose = Pose.Fast)
    {
        for (int a = 0; a < 3; a++)
        {
            AdjustModelLayer(m_arrGoBoxModel[a], 19 + a);
        }
        MarkMgr.Instance.SetAlive_NumMarkFalse(NumMarkType.TreasureChest);
        DataEyeSDK.Instance.OnEventBegin_Time(DataEyeSDK.InChest);
        base.In(Pose.Nil);
        int baseDepth = mPanel.depth;
        StartCoroutine(CroutineIn(baseDepth));
    }

    /// <summary>
    /// Stacks the sub-panels above the base depth, top at +2 and scroll and clip at +1. It then
    /// selects the entry chest and centers the drag control on it. The intro dialog shows only when
    /// the "First_TreasureChest" flag has not yet been recorded.
    /// </summary>
    IEnumerator CroutineIn(int baseDepth)
    {
        yield return null;
        m_paneTop.depth = baseDepth + 2;
        m_panelScollItem.depth = baseDepth + 1;
        m_ClipPanel.depth = baseDepth + 1;
        m_goBoxModelParent.SetActive(true);
        RefreshKeyCount();
        TitleStateTo(TitleState.Down);
        OnBoxBtn(m_iEntryIdxFromBoxBtn);
        m_DragCtrl.CenterOn(m_CurrChestType);
        if (UserInfo.GetFirstEnter("First_TreasureChest") == null)
        {
            UserInfo.Instance.AppendFirstEnter("First_TreasureChest");
            NpcDialogUISytle style = new NpcDialogUISytle(Dialog_Style.CommonNPCSpeakRightMost, Dialog_InputType.OnlyQuestionOne, Dialog_ContentPlace.NeedRearrangement, Dialog_NpcType.Goods, 0.75f);
            View_DialogCtrl view = View_DialogCtrl.Instance;
            view.ShowDialog_Custom("_Intro_TreasureChest", style);
            view.ActHide = () =>
            {
            };

        }
        for (int a = 0; a < m_grid.GetChildList().size; a++)
        {
            ViewInner_GoodsItem item = _TCommonFunc.FindChildInObject(m_grid.GetChild(a).gameObject, "GoodsItem").GetComponent<ViewInner_GoodsItem>();
        }
    }


    /// <summary>
    /// Resetting the chest to Nil makes the next OnBoxBtn do a full refresh, even for the same
    /// chest.
    /// </summary>
    public override void Out(Pose pose = Pose.Fast)
    {
        base.Out(pose);
        m_goBoxModelParent.SetActive(false);
        m_CurrChestType = ChestType.Nil;
    }
    /// <summary>
    /// Escape behaves the same as the back button.
    /// </summary>
    public override void OnTinyEscape()
    {
        OnBack();

    }
    #endregion

    #region //other
    //model
    void ShowModel(bool bShow)
    {
        GameObject root = _TCommonFunc.FindChildInObject(this.gameObject, "DragArea", false);
        root.SetActive(bShow);
    }
    GameObject m_goBoxBtnMark = null;
    GameObject m_goBoxModelMark = null;
    GameObject m_goBagQuestMark = null;

    /// <summary>
    /// Rebuilds three quest markers. The button and bag markers are destroyed and recreated, while
    /// the model marker is created once and then only shown or hidden. The model marker goes on the
    /// box named by the last running "box" quest's condition. The lucky button gets a marker if any
    /// box quest matches the current chest's key.
    /// </summary>
    public void UpdateQuestMark()
    {
        if (m_goBoxBtnMark != null)
        {
            DestroyImmediate(m_goBoxBtnMark);
        }
        if (m_goBoxModelMark != null)
        {
            m_goBoxModelMark.SetActive(false);
        }
        if (m_goBagQuestMark != null)
        {
            DestroyImmediate(m_goBagQuestMark);
        }

        List<QuestDataAndParam> questList = QuestInfo.Instance.GetQuestList_Running();
        bool mark = false;
        //get bonux keyid
        string strKeyId = GetOpenKeyId();
        bool hasBox = false;
        string strKeyQuest = string.Empty;
        foreach (QuestDataAndParam data in questList)
        {
            if (data.m_data.m_strCategory == "box")
            {
                hasBox = true;
                strKeyQuest = data.m_data.m_strPerformCondition;
                if (UserInfo.CheckQuest_TreasureChest(data, strKeyId) == true)
                {
                    mark = true;
                }
            }
        }
        if (hasBox == true)
        {
            Transform trKeyTar = GetModelWithKey(strKeyQuest);
            if(m_goBoxModelMark == null)
            {
                m_goBoxModelMark = UnityUtil.LoadQuestMark(trKeyTar, new Vector3(0, 24, 0));
            }
            m_goBoxModelMark.SetActive(true);
        }
        if (mark == true)
        {
            m_goBoxBtnMark = UnityUtil.LoadQuestMark(m_btnLucky.transform, new Vector3(0, 24, 0));
        }
        //bag
        bool bagHasQuest = QuestInfo.Instance.CheckRunningQuest_Category("item");
        if (bagHasQuest == true)
        {
            m_goBagQuestMark = UnityUtil.LoadQuestMark(m_btnGoBag.transform, new Vector3(0, 20, 0));
        }
    }

    /// <summary>
    /// Maps a box quest condition to its box button: "boxkey" to 2, "boxgold" to 1, "boxjewel" to
    /// 0. Any other string returns null.
    /// </summary>
    Transform GetModelWithKey(string keyId)
    {
        Transform result = null;
        //"keyjewel", "keygossip","boxkey", "boxgold", "boxjewel"
        if (keyId == "boxkey")//copper
        {
            result = m_arrGoBoxBtn[2].transform;
        }
        else if (keyId == "boxgold")//silver
        {
            result = m_arrGoBoxBtn[1].transform;
        }
        else if (keyId == "boxjewel")//king
        {
            result = m_arrGoBoxBtn[0].transform;
        }
        return result;
    }

    /// <summary>
    /// Turns off autoplay and starts Close so each box model begins shut. _OpenChest later switches
    /// it between Open and Close.
    /// </summary>
    void InitCloseBox(GameObject g)
    {
        g.transform.GetComponent<Animation>().playAutomatically = false;
        g.transform.GetComponent<Animation>().Play("Close");
    }
    #endregion
}
