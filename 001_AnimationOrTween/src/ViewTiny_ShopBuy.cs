/*
 * Runs a buy popup with gold and cash buy buttons, a normal button, a close button, item stars and
 * a goods-item preview. The caller fills it through Init and the property setters; setting
 * GoldPrice or CashPrice is what reveals each buy button hidden in Awake. Every button press plays
 * a sound and reports a ButtonType through ActJudge, leaving the action to the caller. Hide
 * updates in-game tutorial state where needed, then HideAfter disables the buy buttons, plays the
 * out animation and calls ActHide once before resetting it to an empty handler.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ViewTiny_ShopBuy : IView_Tiny 
{
    #region Initialize

    public UILabel m_textTitle;
    public UILabel m_lblCount;
    public UILabel m_textContents;

    public UIButton m_btnClose;

    public UIButton m_btnBuyGold;
    public UILabel m_lblGoldPrice;

    public UIButton m_btnBuyCash;
    public UILabel m_lblCashPrice;

    public UIButton m_btnNormal;

    public GameObject[] m_arrGoStar;

    private int m_iGrade;
    GameObject m_objQuestMark;

    /// <summary>
    /// ActHide and ActJudge start as empty lambdas, so a caller that sets neither can still press
    /// and hide the popup.
    /// </summary>
    public DelegateHide ActHide = (a) => 
    {};

    public DelegateJudge ActJudge = (a) =>
    {};

    ViewInner_GoodsItem m_GoodsItem;

    protected override void Awake()
    {
        base.Awake();
        m_bDestroy = true;

        m_textContents.text = "";
        m_lblCount.text = "";

        // Both buy buttons stay hidden until their price setter runs.
        m_btnBuyCash.gameObject.SetActive(false);
        m_btnBuyGold.gameObject.SetActive(false);

        EventDelegate.Add(m_btnBuyCash.onClick, new EventDelegate.Callback(() =>
        {
            OnBuyCash();
        }));

        EventDelegate.Add(m_btnBuyGold.onClick, new EventDelegate.Callback(() =>
        {
            OnBuyGold();
        }));

        EventDelegate.Add(m_btnClose.onClick, new EventDelegate.Callback(() =>
        {
            OnClose();
        }));

        EventDelegate.Add(m_btnNormal.onClick, new EventDelegate.Callback(() =>
        {
            OnNormal();
        }));
        // The GoodsItem child's UIPanel is raised above this panel each time the popup shows.
        m_GoodsItem = _TCommonFunc.FindChildInObject(gameObject, "GoodsItem").GetComponent<ViewInner_GoodsItem>();
    }
    protected override void SetCtrlText()
    {
        TCommonFunc.SetText(this.gameObject, "bg/bg3/btnYes/text", "_Shop_Equip");
    }
    #endregion

    #region _public 관련
    /// <summary>
    /// Passes count, grade and ID straight to the goods-item child.
    /// </summary>
    public void Init(int nCount, int nGrade, string strID)
    {
        m_GoodsItem.InitData(nCount, nGrade, strID);
    }
    // ui set
    public int Grade
    {
        // Shows the first Grade stars and hides the rest: grade 3 with five stars turns on indices
        // 0..2; 0 or less hides all, and a value above the star count shows all.
        set
        {
            this.m_iGrade = value;

            for (int i = 0; i < this.m_arrGoStar.Length; ++i)
            {
                if (this.m_iGrade > i)
                {
                    this.m_arrGoStar[i].SetActive(true);
                }
                else
                {
                    this.m_arrGoStar[i].SetActive(false);
                }
            }
        }
        get
        {
            return this.m_iGrade;
        }
    }
    public string ItemCount
    {
        set
        {
            this.m_lblCount.text = value;
        }
    }
    public string TitleName
    {
        set
        {
            this.m_textTitle.SetText(value, true);
        }
    }
    public string ContentsText
    {
        set
        {
            this.m_textContents.SetText(value, false);
        }
    }
    /// <summary>
    /// Setting a price reveals its button; the n0 format adds group separators and no decimals, so
    /// 12500 shows as 12,500 under a culture that groups with commas.
    /// </summary>
    public int GoldPrice
    {
        set
        {
            this.m_btnBuyGold.gameObject.SetActive(true);
            this.m_lblGoldPrice.text = string.Format("{0:n0}", value);
        }
    }
    public int CashPrice
    {
        set
        {
            this.m_btnBuyCash.gameObject.SetActive(true);
            this.m_lblCashPrice.text = string.Format("{0:n0}", value);
        }
    }
    
    /// <summary>
    /// The assigned string is not used: any set shows the normal button and makes its first child's
    /// label white.
    /// </summary>
    public string ButtonNormal
    {
        set
        {
            this.m_btnNormal.gameObject.SetActive(true);

            this.m_btnNormal.transform.GetChild(0).gameObject.GetComponent<UILabel>().color = Color.white;
        }
    }


    public enum BtnTypeWithGroup
    {
        OnlyGold,
        OnlyCash,
        Between
    };

    /// <summary>
    /// Only the buttons named by the choice are moved, so with OnlyGold the cash button keeps its
    /// place; Between puts gold at x 160 and cash at x -160.
    /// </summary>
    public void BtnGroupType(BtnTypeWithGroup group)
    {
        switch (group)
        {
            case BtnTypeWithGroup.OnlyGold:
                m_btnBuyGold.transform.localPosition = new Vector3(0, 18, 0);
                break;
            case BtnTypeWithGroup.OnlyCash:
                m_btnBuyCash.transform.localPosition = new Vector3(0, 18, 0);
                break;
            case BtnTypeWithGroup.Between:
                m_btnBuyGold.transform.localPosition = new Vector3(160, 18, 0);
                m_btnBuyCash.transform.localPosition = new Vector3(-160, 18, 0);
                break;
        }
    }

    /// <summary>
    /// Only true has an effect; false leaves an existing quest mark in place.
    /// </summary>
    public bool QuestMark
    {
        set
        {
            if (value == true)
                SetQuestMark();
        }
    }

    /// <summary>
    /// UseGem is another name for UseCash, so both hold 0 and a handler cannot tell them apart.
    /// </summary>
    public enum ButtonType
    {
        UseCash,
        UseGold,
        Normal,
        Close,
        UseGem = UseCash,
    };

    public delegate void DelegateHide(ViewTiny_ShopBuy popup);
    public delegate void DelegateJudge(ButtonType b);

    /// <summary>
    /// Escape goes through Hide, the same path as a normal close, tutorial updates included.
    /// </summary>
    public override void OnTinyEscape()
    {
        Hide();
    }

    /// <summary>
    /// Destroys the previous mark first, so repeated sets leave a single mark above the normal
    /// button.
    /// </summary>
    private void SetQuestMark()
    {
        if (m_objQuestMark != null)
        {
            DestroyImmediate(m_objQuestMark);
        }
        m_objQuestMark = UnityUtil.LoadQuestMark(m_btnNormal.transform, new Vector3(0f, 40f, -1f));
    }

    public void InitTutArrow(Transform tmArrow)
    {
    }
    #endregion

    #region _private 관련
    private void OnClose()
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.SELL_CLOSE_BTN);

        ActJudge(ButtonType.Close);
    }

    /// <summary>
    /// Normal and buy presses call ViewMask.Instance.LockSecondAndWaiting with 0.3 before
    /// reporting; close does not.
    /// </summary>
    private void OnNormal()
    {
        ViewMask.Instance.LockSecondAndWaiting(0.3f);
        SoundManager.Instance.PlayUISound(UI_SOUND.SELL_OK_BTN);

        ActJudge(ButtonType.Normal);
    }

    private void OnBuyGold()
    {
        ViewMask.Instance.LockSecondAndWaiting(0.3f);
        SoundManager.Instance.PlayUISound(UI_SOUND.SELL_OK_BTN);

        ActJudge(ButtonType.UseGold);
    }

    private void OnBuyCash()
    {
        ViewMask.Instance.LockSecondAndWaiting(0.3f);
        SoundManager.Instance.PlayUISound(UI_SOUND.SELL_OK_BTN);

        ActJudge(ButtonType.UseCash);
    }
    #endregion

    #region _public 관련
    /// <summary>
    /// Starts the fast in animation; ShowGoodsItem then waits for it before adjusting depth.
    /// </summary>
    public void Show()
    {
        base.In(Pose.Fast);
        StartCoroutine(ShowGoodsItem());
    }

    /// <summary>
    /// Waits one frame at a time until Running is true, then puts the goods item one depth above
    /// mPanel and sets the bgCollider sprite alpha to 240/255, about 0.94.
    /// </summary>
    System.Collections.IEnumerator ShowGoodsItem()
    {
        while (Running == false)
            yield return null;
        m_GoodsItem.gameObject.GetComponent<UIPanel>().depth = mPanel.depth + 1;
        GameObject objCollider = _TCommonFunc.FindChildInObject(this.gameObject, "bgCollider");
        if (objCollider != null)
        {
            objCollider.GetComponent<UISprite>().alpha = 240.0f / 255.0f;
        }
    }

    /// <summary>
    /// Hands this popup to PopupPriorityManager instead of showing it directly.
    /// </summary>
    public void TryShow()
    {
        PopupPriorityManager.ShowRequest(this);
    }

    /// <summary>
    /// In a game, unless the in-game lesson is at LessonEnd, the equip lesson is moved to Detail
    /// when it is not at Equip and the tutorial UI is refreshed; outside a game, or at LessonEnd,
    /// it goes straight to HideAfter.
    /// </summary>
    public void Hide()
    {
        if (UISceneManager.IsInGame == true)
        {
            if (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonEnd)
            {
                StartCoroutine(HideAfter());
                return;
            }
            else
            {
                if (UserInfo.eCurrLesson_InGameEquip == UserInfo.LessonInGameEquip.Equip)
                {
                    Singleton<InGameProc>.Instance.m_LessonCtrl.UpdateTutorialUIState();
                }
                else
                {
                    UserInfo.eCurrLesson_InGameEquip = UserInfo.LessonInGameEquip.Detail;
                    Singleton<InGameProc>.Instance.m_LessonCtrl.UpdateTutorialUIState();
                }
            }
        }

        StartCoroutine(HideAfter());
    }

    IEnumerator ShowAfter()
    {
        yield return null;
    }

    /// <summary>
    /// Waits one frame and disables both buy buttons so they take no presses during the out
    /// animation, then calls ActHide and replaces it with an empty handler so a second hide does
    /// not reach the caller again.
    /// </summary>
    IEnumerator HideAfter()
    {
        yield return null;

        m_btnBuyCash.isEnabled = false;
        m_btnBuyGold.isEnabled = false;

        Out(Pose.Fast);

        ActHide(this);
        ActHide = (a) =>
        {
        };
    }
    #endregion

    #region 구현 코드
    /// <summary>
    /// Loads the prefab from Resources at UI/ITiny, instantiates it and returns its
    /// ViewTiny_ShopBuy, detached through SetParent(null). Returns null, logging only when
    /// DebugSwitch.bOn, if the prefab is missing or lacks the component; in the latter case the new
    /// object is destroyed first.
    /// </summary>
    public static ViewTiny_ShopBuy Instantiate()
    {
        UnityEngine.Object obj = Resources.Load("UI/ITiny/ViewTiny_ShopBuy");

        if (null == obj)
        {
            if (DebugSwitch.bOn)
            {
                Debug.LogError("Resources.Load(ViewTiny_ShopBuy) fail");
            }
            return null;
        }

        GameObject goTemp = Instantiate( obj ) as GameObject;

        ViewTiny_ShopBuy Tiny = goTemp.GetComponent<ViewTiny_ShopBuy>();

        if (null == Tiny)
        {
            if (DebugSwitch.bOn)
            {
                Debug.LogError("Resources.Load(ViewTiny_ShopBuy) -> GetComponent<ViewTiny_Common>() fail");
            }

            Destroy(goTemp);
            return null;
        }

        Tiny.SetParent(null);

        return Tiny;
    }
    #endregion
}
