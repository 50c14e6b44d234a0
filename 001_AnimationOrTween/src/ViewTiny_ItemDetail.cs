/*
 * Shows a detail popup for one item. Init builds a ShopItemData from the item ID and creates the
 * inner ViewInner_ItemInfo under m_tmInfoContainer on the first call only, reusing it afterwards.
 * It then fills the name, the grade option line and up to five rod option labels, depending on
 * whether an attribute string was passed. In starts a coroutine that copies the popup panel depth
 * onto the inner view once the base view reports Running. The confirm button, the inner view's
 * callback and the escape key all go through OnJudge, which closes the popup and hands it to
 * m_actJudge.
 */
using UnityEngine;

public class ViewTiny_ItemDetail : IView_Tiny
{
    public delegate void DelegateJudge(ViewTiny_ItemDetail popup);
    /// <summary>
    /// Called from OnJudge with this popup after Out has been called; when it is null, only the
    /// close, the mask lock and the sound happen.
    /// </summary>
    public DelegateJudge m_actJudge;
    public ViewInner_ItemInfo m_prefabItemInfo;
    /// <summary>
    /// Created from m_prefabItemInfo in the first Init and reused by every later Init, so
    /// EnableCloseBtn and the depth coroutine need Init to have run first.
    /// </summary>
    private ViewInner_ItemInfo m_viewItemInfo;
    private ShopItemData m_data;
    public UISprite m_sprIcon;
    public UISprite[] m_sprArrStar;
    public UISprite m_sprGradeBg;
    public UILabel[] m_lblArrRodOption;
    public UILabel m_text;
    public UILabel m_lblRodOptioDes;
    public UIButton m_ensure;
    public Transform m_tmInfoContainer;

    public static ViewTiny_ItemDetail Instance
    {
        get
        {
            return InstantiateIt("ViewTiny_ItemDetail") as ViewTiny_ItemDetail;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        m_bDestroy = true;

        m_text.SetText(LocalizationKey._Confirm);

        EventDelegate.Add(m_ensure.onClick, () =>
            {
                OnJudge();
            });
    }

    private void OnJudge()
    {
        // Out comes before m_actJudge, so the callback runs on a popup whose Out has already
        // begun.
        Out();
        ViewMask.Instance.LockSecond();

        if (m_actJudge != null)
        {
            m_actJudge(this);
        }

        SoundManager.Instance.PlayUISound(UI_SOUND.BTN);
    }

    /// <summary>
    /// 소개창의 닫기 버튼은 숨겨야 할 때에 비활성 시켜준다.
    /// </summary>
    public void EnableCloseBtn(bool bEnable)
    {
        m_viewItemInfo.EnableCloseBtn(bEnable);
    }

    public override void In(Pose pose = Pose.Normal)
    {
        base.In(pose);
        StartCoroutine(ShowGoodsItem());
    }

    System.Collections.IEnumerator ShowGoodsItem()
    {
        // Polls once per frame until Running is true, and only then gives the inner view the popup
        // panel's depth.
        while (Running == false) { yield return null; }
        m_viewItemInfo.AdjustDepth(mPanel.depth);
    }

    public override void Out(Pose pose = Pose.Fast)
    {
        base.Out(pose);
    }

    public override void OnTinyEscape()
    {
        //닫기 버튼이 있으면 그것을 누른거랑 같은 효과, 없으면 무조건 닫음, 모든 아이템 디테일은 이 로직 처리.
        OnJudge();
    }

    public void ShowN1(string strItemID)
    {
        // The -1 counts skip the count overrides and the count line, and the empty attribute
        // selects the Shop branch.
        Init(strItemID, -1, -1, string.Empty, BagViewType.Shop);
    }

    public void Init(string strItemID, int iCount1, int iCount2, string strItemAttr, BagViewType viewType)
    {
        m_data = ShopItemData.Create(strItemID);

        m_data.m_strRodOption = strItemAttr;

        // Counts apply only when positive, so -1 or 0 keeps the values from ShopItemData.Create; a
        // single count fills have, buy and duration alike.
        if (iCount1 > 0)
        {
            m_data.m_iHaveCount = iCount1;
            m_data.m_iBuyCount = iCount1;
            m_data.m_iDuration = iCount1;
        }


        if (m_viewItemInfo == null)
        {
            m_viewItemInfo = (ViewInner_ItemInfo)Instantiate(m_prefabItemInfo);
            Transform tm = m_viewItemInfo.transform;

            // Reparents and resets position to zero and scale to one, so the inner view sits at
            // the container's origin at unit scale.
            tm.parent = m_tmInfoContainer;
            tm.localPosition = Vector3.zero;
            tm.localScale = Vector3.one;
        }
        
        m_viewItemInfo.m_btnRodRepair.gameObject.SetActive(false);
        m_viewItemInfo.m_btnRodUpgrade.gameObject.SetActive(false);
        m_viewItemInfo.SetGoodsItem(-1, m_data.m_iGrade, m_data.m_strItemID);
        // Closing from inside the inner view runs the same OnJudge path as the confirm button.
        m_viewItemInfo.SetCallBack(() =>
            {
                OnJudge();
            }
        );

        bool bRod = BaseGameData.IsRod(m_data.m_strItemID);
        bool bReel = BaseGameData.IsReel(m_data.m_strItemID);

        // Slot 3 of m_lblModeArr1 is reused as the grade option line; it is hidden first and shown
        // again only for a graded rod or reel in the Shop branch.
        Transform tm2 = m_viewItemInfo.m_lblModeArr1[3].gameObject.transform;
        tm2.gameObject.SetActive(false);

        // Only an exact empty string takes the Shop branch; any other value, null included, goes
        // to the Bag branch and is parsed as rod options.
        if (strItemAttr == string.Empty)
        {
            m_viewItemInfo.Set(m_data, BagViewType.Shop);

            if (bRod || bReel)
            {
                if (m_data.m_iGrade > 0 )
                {
                    m_viewItemInfo.m_lblModeArr1[3].text = LocalizationFish.Get("*B1_Option_Property", m_data.m_iGrade);
                    tm2.gameObject.SetActive(true);
                }
            }

            m_viewItemInfo.SetText(m_data.m_strName);

            // Clears and hides five labels, so m_lblArrRodOption needs at least five entries.
            for (int ii = 0; ii < 5; ++ii)
            {
                m_lblArrRodOption[ii].text = string.Empty;
                m_lblArrRodOption[ii].gameObject.SetActive(false);
            }
        }
        else
        {
            m_viewItemInfo.Set(m_data, BagViewType.Bag);

            var listRodOption = GameData.ParsingRodOption(m_data.m_strRodOption);

            // Shows the first five parsed options at most: with 3 options, labels 0 to 2 are shown
            // and labels 3 and 4 are hidden with their old text left in place.
            for (int ii = 0; ii < 5; ++ii)
            {
                if (ii < listRodOption.Count)
                {
                    m_lblArrRodOption[ii].text = GameData.LocalizationRodOptionNameValue(listRodOption[ii], false);
                    m_lblArrRodOption[ii].gameObject.SetActive(true);
                }
                else
                {
                    m_lblArrRodOption[ii].gameObject.SetActive(false);
                }
            }

            m_viewItemInfo.SetText(GameData.LocalizationRodFullName(m_data.m_strItemID, m_data.m_iUpgrade, m_data.m_strRodOption));
        }

        //Count가 있으면
        if (iCount1 > 0 && iCount2 > 0)
        {
            string strValue = string.Format("{0} ~ {1}", iCount1, iCount2);
            if (iCount1 == iCount2)
            {
                strValue = string.Format("{0}", iCount1);
            }
            string strText = LocalizationFish.Get(LocalizationKey._Shop_Duration_Count, strValue);
            m_viewItemInfo.m_lblModeArr2[0].text = strText;
            m_viewItemInfo.m_lblModeArr1[0].text = strText;
        }
    }

    private void SetStarAndGradeBg()
    {
        // Star ii is shown when the grade is above ii, so grade 3 lights stars 0 to 2; Etc items
        // count as grade 0, and gold, cash and energy items get no grade background.
        int iGrade = m_data.m_iGrade;
        string strItemID = m_data.m_strItemID;

        if (BaseGameData.IsEtc(strItemID) == true)
        {
            iGrade = 0;
        }
            
        for (int ii = 0; ii < m_sprArrStar.Length; ++ii)
        {
            m_sprArrStar[ii].enabled = iGrade > ii;
        }

        if (BaseGameData.IsGold(strItemID) == true || 
            BaseGameData.IsCash(strItemID) == true ||
            BaseGameData.IsEnergy(strItemID) == true)
        {
            m_sprGradeBg.enabled = false;
        }
        else
        {
            m_sprGradeBg.color = ShopInfo.GetGradeOutlineColor(iGrade);
            m_sprGradeBg.enabled = true;
        }
    }
}
