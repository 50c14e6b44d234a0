/*
 * Item detail panel for bag and shop views. Awake finds child widgets and wires the repair,
 * upgrade and close buttons to replaceable delegates; repair and upgrade post the stored item
 * through EventManager. Set stores the item and switches between a rod/reel layout and a layout
 * for everything else. It then fills attribute, duration or count, description and
 * level-requirement labels by fixed array index, and shows or hides their boxes. SetGoodsItem and
 * AdjustDepth configure the embedded goods icon. Set must run before the repair or upgrade buttons
 * are used, since those delegates send m_data.
 */
using UnityEngine;

public class ViewInner_ItemInfo : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Stored by Set and sent with repair and upgrade events; null until Set has run.
    /// </summary>
    private ShopItemData m_data = null;

    public System.Action m_delRepair = null;
    public System.Action m_delUpgrade = null;

    public UnityEngine.GameObject m_goParentMode1 = null;
    public UIButton m_btnRodRepair = null;
    public UIButton m_btnRodUpgrade = null;
    /// <summary>
    /// Filled by Reset from "RodReelMode/Texts". Set uses index 0 for duration, 1 for the main
    /// attribute, 3 as a box it hides, and 4 for the level requirement.
    /// </summary>
    public UILabel[] m_lblModeArr1 = null;

    public UnityEngine.GameObject m_goParentMode2 = null;
    public UILabel m_Rod1Description = null;
    public UILabel m_Rod2Description = null;
    public UILabel m_Line2Description = null;
    public UILabel m_Line3Description = null;
    /// <summary>
    /// Filled by Reset from "ElseMode". Set uses index 0 for count, 1 and 3 for attributes, and 5
    /// for the description.
    /// </summary>
    public UILabel[] m_lblModeArr2 = null;

    public UnityEngine.GameObject mGo = null;
    public UnityEngine.Transform mTm = null;
    
    ViewInner_GoodsItem m_GoodsItem = null;
    public UIButton m_btnJudge = null;
    public System.Action m_actJudge = null;
    public UILabel m_lblItemName = null;
    /// <summary>
    /// Initialized true and not changed in this class, so Set always takes the duration branch.
    /// </summary>
    private bool m_bShowDuration = true;


    UnityEngine.Vector2 m_vParentListSize = UnityEngine.Vector2.zero;

    void Awake()
    {
        mGo = gameObject;
        mTm = transform;

        // These children must exist; a missing one makes GetComponent throw on null.
        m_GoodsItem = _TCommonFunc.FindChildInObject( gameObject, "GoodsItem" ).GetComponent<ViewInner_GoodsItem>();
        m_btnJudge = _TCommonFunc.FindChildInObject( gameObject, "btnClose" ).GetComponent<UIButton>();
        m_lblItemName = _TCommonFunc.FindChildInObject( gameObject, "textTitle" ).GetComponent<UILabel>();

        m_delRepair = () =>
        {
            // Locks input through ViewMask for 0.5 seconds, then notifies the bag with the repair
            // event and the item last passed to Set.
            ViewMask.Instance.LockSecondAndWaiting( 0.5f );
            EventManager.Notify( UIEVENT.OnBagDetailEvent.ToString(), new System.Object[]{ UI_Bag.BagDetailEvent.RepairIt, m_data } );
        };

        m_delUpgrade = () =>
        {
            ViewMask.Instance.LockSecondAndWaiting( 0.5f );

            bool running = ShopInfo.Instance.Running;
            EventManager.Notify( UIEVENT.OnBagDetailEvent.ToString(), new System.Object[]{ UI_Bag.BagDetailEvent.UpgradeIt, m_data } );
        };

        // The lambdas check the delegate fields at click time, so reassigning m_delRepair or
        // m_delUpgrade changes what the buttons do.
        EventDelegate.Add( m_btnRodRepair.onClick, () =>
        {
            if( m_delRepair != null )
            {
                m_delRepair();
            }
        } );

        EventDelegate.Add( m_btnRodUpgrade.onClick, () =>
        {
            if( m_delUpgrade != null )
            {
                m_delUpgrade();
            }
        } );

        // 判断详细面板
        EventDelegate.Add( m_btnJudge.onClick, () =>
        {
            if( m_actJudge != null )
            {
                m_actJudge();
            }
        } );
    }

    void Start()
    {
    }

    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor; it fills the
    /// serialized references from fixed child paths.
    /// </summary>
    void Reset()
    {
        UnityEngine.Transform _t = transform;

        m_btnRodRepair = _t.FindChild( "RodReelMode/btn1" ).GetComponent<UIButton>();
        m_btnRodUpgrade = _t.FindChild( "RodReelMode/btn2" ).GetComponent<UIButton>();
        m_goParentMode1 = _t.FindChild( "RodReelMode" ).gameObject;
        m_lblModeArr1 = _t.FindChild( "RodReelMode/Texts" ).GetComponentsInChildren<UILabel>();

        m_goParentMode2 = _t.FindChild( "ElseMode" ).gameObject;
        m_lblModeArr2 = m_goParentMode2.GetComponentsInChildren<UILabel>();
    }

    public void SetText(string strText)
    {
        m_lblItemName.text = strText;
    }

    public void EnableCloseBtn(bool bEnable)
    {
        m_btnJudge.enabled = bEnable;
    }

    public void SetGoodsItem(int nCount, int nGrade, string strID)
    {
        m_GoodsItem.InitData(nCount, nGrade, strID);
        // Colors the item name by grade with an outline whose color also depends on the grade.
        m_lblItemName.color = ShopInfo.GetGradeColor(nGrade);
        m_lblItemName.effectStyle = UILabel.Effect.Outline;
        m_lblItemName.effectColor = TCommonFunc.GetEffectColor(nGrade);
    }

    public void SetCallBack( System.Action actJudge )
    {
        m_actJudge = actJudge;
    }

    public void AdjustDepth( int nDepth )
    {
        // The goods icon's panel goes one depth above the given value. The optional "bgCollider"
        // sprite gets alpha 240/255, about 0.94.
        m_GoodsItem.gameObject.GetComponent<UIPanel>().depth = nDepth + 1;

        GameObject collider = _TCommonFunc.FindChildInObject( gameObject, "bgCollider" );
        if( collider != null )
        {
            collider.GetComponent<UISprite>().alpha = 240f / 255f;
        }
    }

    public void Set( ShopItemData data, BagViewType viewType )
    {
        m_data = data;

        bool bIsRod = m_data.m_viewItemType == BagViewItemType.Rod;
        bool bIsReel = m_data.m_viewItemType == BagViewItemType.Reel;
        bool bIsLure = m_data.m_viewItemType == BagViewItemType.Lure;
        bool bIsLine = m_data.m_viewItemType == BagViewItemType.Line;
        bool bIsEtc = ( m_data.m_viewItemType == BagViewItemType.Etc );

        // Cash, gold and key items are excluded from the Etc branch, so they get no booster
        // attribute and fall through to the generic count branch.
        if( ( BaseGameData.IsCash( data.m_strItemID ) == true ) ||
            ( BaseGameData.IsGold( data.m_strItemID ) == true ) ||
            ( BaseGameData.IsKey( data.m_strItemID ) == true ) )
        {
            bIsEtc = false;
        }

        // Every label is cleared first so text from a previously shown item cannot remain.
        foreach( UILabel _attr in m_lblModeArr1 )
        {
            _attr.text = string.Empty;
        }

        foreach( UILabel _attr in m_lblModeArr2 )
        {
            _attr.text = string.Empty;
        }

        // Rod and reel use the first layout; every other type, including unmatched ones, uses the
        // second.
        if( bIsRod ||
            bIsReel )
        {
            m_goParentMode1.gameObject.SetActive( true );
            m_goParentMode2.gameObject.SetActive( false );
        }
        else
        {
            m_goParentMode1.gameObject.SetActive( false );
            m_goParentMode2.gameObject.SetActive( true );
        }

        string strAttrName2 = string.Empty;
        string strAttrName3 = string.Empty;
        // 公共属性
        if( bIsRod )
        {
            string tmp = GameData.GetRodAttr1( m_data.m_strItemID, m_data.m_iUpgrade );
            m_lblModeArr1[1].text = tmp;
            m_Rod2Description.text = LocalizationFish.Get( "*B1_Info_RodHarm" );
        }
        else if( bIsReel )
        {
            m_lblModeArr1[1].text = GameData.GetReelAttr1( m_data.m_strItemID, m_data.m_iUpgrade );
            m_Rod2Description.text = LocalizationFish.Get( "*B1_Info_ReelHarm" );
        }
        else if( bIsLure )
        {
            m_lblModeArr2[1].text = GameData.GetLureAttr1( m_data.m_strItemID );
            strAttrName2 = LocalizationFish.Get( "*B1_Info_BigFish_Prob" );

            m_lblModeArr2[3].text = GameData.GetLureAttr2( m_data.m_strItemID );
            strAttrName3 = LocalizationFish.Get( "*B1_Info_FishRarity" );
        }
        else if( bIsLine )
        {
            m_lblModeArr2[1].text = GameData.GetLineAttr1( m_data.m_strItemID );
            strAttrName2 = LocalizationFish.Get( "*B1_Info_FishWire_Effic" );

            m_lblModeArr2[3].text = GameData.GetLineAttr2( m_data.m_strItemID );
            strAttrName3 = LocalizationFish.Get( "*B1_Info_Fish_WireLength");
        }
        else if( bIsEtc )
        {
            // For Etc items the attribute-name line comes back by ref from GetBoosterAttr1, and no
            // third attribute is set.
            m_lblModeArr2[1].text = GameData.GetBoosterAttr1( m_data.m_strItemID, ref strAttrName2 );
        }

        // 消失线
        Transform trBoxLine2 = m_Line2Description.gameObject.transform.parent;
        // A box is shown only when its attribute name is non-empty, so rod, reel and most Etc
        // items hide unused rows.
        if( string.IsNullOrEmpty( strAttrName2 ) == true )
        {
            trBoxLine2.gameObject.SetActive( false );
        }
        else
        {
            trBoxLine2.gameObject.SetActive( true );
            m_Line2Description.SetText( strAttrName2, false );
        }

        // 消失线
        Transform trBoxLine3 = m_Line3Description.gameObject.transform.parent;
        if( string.IsNullOrEmpty( strAttrName3 ) == true )
        {
            trBoxLine3.gameObject.SetActive( false );
        }
        else
        {
            trBoxLine3.gameObject.SetActive( true );
            m_Line3Description.SetText( strAttrName3, false );
        }
        // 公共属性

        // 拥有数量/ 购买个数
        if( m_bShowDuration )
        {
            if( m_data.m_bConsumable == true )
            {
                // Consumables: rod and reel show durability; Etc and other types show the owned
                // count in the bag view and the purchase count elsewhere.
                if( bIsRod ||
                    bIsReel )
                {
                    m_Rod1Description.text = LocalizationFish.Get( "_Shop_Duration_RodDescription" );

                    if( m_data.m_bRepairable == true )
                    {
                        object[] args = new object[] { m_data.m_iDuration, m_data.m_iMaxDuration };
                        // Repairable rods and reels pass both current and maximum durability to
                        // the localized format; non-repairable ones pass only the current value.
                        m_lblModeArr1[0].text = LocalizationFish.Get( "_Shop_Duration_RodVal", args );
                    }
                    else
                    {
                        m_lblModeArr1[0].text = LocalizationFish.Get( "_Shop_Duration_RodNoRepairVal", m_data.m_iDuration );
                    }
                }
                else if( bIsEtc == true )
                {
                    if( m_data.m_bConsumable == true )
                    {
                        if( viewType == BagViewType.Bag )
                        {
                            m_lblModeArr2[0].text = LocalizationFish.Get( "_Shop_Duration_Count", m_data.m_iHaveCount );
                        }
                        else
                        {
                            m_lblModeArr2[0].text = LocalizationFish.Get( "_Shop_Duration_Count", m_data.m_iBuyCount );
                        }
                    }
                    else
                    {
                        m_lblModeArr2[0].text = string.Empty;
                    }
                }
                else
                {
                    if( viewType == BagViewType.Bag )
                    {
                        m_lblModeArr2[0].text = LocalizationFish.Get( "_Shop_Duration_Count", m_data.m_iHaveCount );
                    }
                    else
                    {
                        m_lblModeArr2[0].text = LocalizationFish.Get( "_Shop_Duration_Count", m_data.m_iBuyCount );
                    }
                }
            }
            else
            {
                // Non-consumables show the localized unlimited text in the active layout.
                if( bIsRod ||
                    bIsReel )
                {
                    m_Rod1Description.text = LocalizationFish.Get( "_Shop_Duration_RodDescription" );
                    m_lblModeArr1[0].SetText( "_Shop_Duration_RodUnlimitVal" );
                }
                else
                {
                    m_lblModeArr2[0].SetText( "_Shop_Duration_CountUnlimitVal" );
                }
            }
        }
        else
        {
            m_lblModeArr1[0].text = string.Empty;
            m_lblModeArr2[0].text = string.Empty;
        }
        // 拥有数量/ 购买个数

        // 具体信息
        Transform trBox = m_lblModeArr2[5].gameObject.transform.parent;

        // The description box starts hidden and is shown only when text is found. Rod and reel in
        // the shop view never get a description.
        trBox.gameObject.SetActive( false );
        if( viewType == BagViewType.Shop &&
            ( bIsRod ||
              bIsReel ) )
        {
            m_lblModeArr2[5].text = string.Empty;
        }
        else
        {
            m_lblModeArr2[5].text = string.Empty;

            // The description key is the item ID plus "_DESC", so ID "A1" looks up "A1_DESC".
            string strDescID = m_data.m_strItemID + "_DESC";
            if( LocalizationFish.IsExists( strDescID ) == true )
            {
                m_lblModeArr2[5].text = LocalizationFish.Get( strDescID );
                trBox.gameObject.SetActive( true );
            }
            else
            {
                // keys
                if( BaseGameData.IsKey( m_data.m_strItemID ) == true )
                {
                    string strDesc = string.Empty;
                    // The three key checks are independent, so a later match overwrites an earlier
                    // one. If none match, the box is shown with empty text.
                    if( BaseGameData.IsKey_Copper( m_data.m_strItemID ) == true )
                    {
                        strDesc = LocalizationFish.Get( "ItemKeyPrompt_Copper" );
                    }
                    if( BaseGameData.IsKey_King( m_data.m_strItemID ) == true )
                    {
                        strDesc = LocalizationFish.Get( "ItemKeyPrompt_Gold" );
                    }
                    if( BaseGameData.IsKey_Silver( m_data.m_strItemID ) == true )
                    {
                        strDesc = LocalizationFish.Get( "ItemKeyPrompt_Silver" );
                    }

                    m_lblModeArr2[5].text = strDesc;
                    trBox.gameObject.SetActive( true );
                }
            }
        }
        // 具体信息

        // 等级限制
        Transform trBox2 = m_lblModeArr1[3].gameObject.transform;
        // Index 3 of the first layout is always hidden here.
        trBox2.gameObject.SetActive( false );

        Transform trBox1 = m_lblModeArr1[4].gameObject.transform;
        // Outside the shop the level line is cleared and hidden, and Set stops.
        if( viewType != BagViewType.Shop )
        {
            m_lblModeArr1[4].text = string.Empty;
            trBox1.gameObject.SetActive( false );

            return ;
        }

        // Level 1 or lower, or no gold price: a gacha-linked item above the player's level shows a
        // red open-level line. A gacha item at or below the player's level falls through to the
        // buy-level line. Any other item hides the line.
        if( m_data.m_iLevel <= 1 || m_data.m_iGoldPrice <= 0 )
        {
            if( m_data.m_bConnectGacha == true )
            {
                if( m_data.m_iLevel > UserInfo.Data.m_iLevel )
                {
                    // The bracketed hex prefix is an NGUI color tag that colors the localized text
                    // after it.
                    string strOpenText = "[fc1919]";
                    strOpenText += LocalizationFish.Get( "*B1_OpenLevel", m_data.m_iLevel );

                    m_lblModeArr1[4].text = strOpenText;
                    trBox1.gameObject.SetActive( true );
                    return ;
                }
            }
            else
            {
                m_lblModeArr1[4].text = string.Empty;
                trBox1.gameObject.SetActive( false );
                return ;
            }
        }

        trBox1.gameObject.SetActive( true );

        // The buy-level line uses the first color when the player's level meets the requirement
        // and red otherwise, for example requirement 10 with player level 8 is red.
        if( m_data.m_iLevel <= UserInfo.Data.m_iLevel )
        {
            string strText = "[536CA2]";
            strText += LocalizationFish.Get( "*B1_BuyLevel", m_data.m_iLevel );

            m_lblModeArr1[4].text = strText;
        }
        else
        {
            string strText = "[fc1919]";
            strText += LocalizationFish.Get( "*B1_BuyLevel", m_data.m_iLevel );

            m_lblModeArr1[4].text = strText;
        }
        // 等级限制
    }
}
