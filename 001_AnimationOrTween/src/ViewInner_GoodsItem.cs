/*
 * Shows one item or skill slot: icon sprite, grade border, up to five grade stars, a count label
 * and an upgrade label. The InitData overloads for rod, bait, reel and line data fill these from
 * item data and, for consumables, from the matching equipped item in UserInfo. The count, grade
 * and ID overload, and the InitEtcData, InitStoneData and InitGoldData wrappers, set them
 * directly. Enable swaps each sprite between normal and gray atlases, which are loaded lazily and
 * kept on the instance. InitStarLevel reveals the extra grade sprite that Awake hides.
 */
using UnityEngine;
using System;

/// <summary>
/// ViewInner_GoodsItem
/// 物品图标，包括技能图标
/// </summary>
public class ViewInner_GoodsItem : IViewInner
{
/// <summary>
/// Set in Awake, so it holds the most recently woken instance.
/// </summary>
private static ViewInner_GoodsItem _instance;

public UIButton m_Button;
public UILabel m_lblUpgrade;
public UILabel m_lblCount;
public UISprite m_sprIcon;
public UISprite m_sprIconBk;
public UISprite[] m_sprArr;


/// <summary>
/// Read at click time, so it can be assigned or replaced after Awake has wired the button.
/// </summary>
public Action m_callBack = null;

/// <summary>
/// Atlas caches filled on the first call to Enable and reused afterwards.
/// </summary>
UIAtlas m_objAtlasPopup2 = null;
UIAtlas m_objAtlasShopV4 = null;
UIAtlas m_objAtlasPopup2Gray = null;
UIAtlas m_objAtlasShopV4Gray = null;

UISprite m_objStarLevel;

public static ViewInner_GoodsItem Instance
{
    get
    {
        // Returns the cached instance when there is one; otherwise a new "GoodsItem" view is
        // instantiated. The `as` cast makes the result null if that view is not this type.
        if( _instance != null )
        {
            return _instance;
        }

        IViewInner view = IViewInner.InstantiateIt( "GoodsItem" );
        return ( view as ViewInner_GoodsItem );
    }
}

protected override void Awake()
{
    base.Awake();

    _instance = this;

    // The "Btn" child is optional. Without it, m_Button keeps its serialized value and no click
    // handler is added.
    GameObject objBTN = _TCommonFunc.FindChildInObject( gameObject, "Btn" );
    if( objBTN != null )
    {
       m_Button= objBTN.GetComponent<UIButton>();
        // OnClick
        EventDelegate.Add(m_Button.onClick, () =>
        {

            if (m_callBack != null)
            {
                m_callBack();
            }
        });
    }


    m_objStarLevel = _TCommonFunc.FindChildInObject(gameObject, "sprLevel").GetComponent<UISprite>();
    // Stays hidden until InitStarLevel activates it.
    m_objStarLevel.gameObject.SetActive(false);
}

public override void In()
{
    base.In();

}

public void FirstInit()
{
    m_sprIcon.spriteName = "Nil";
}

/// <summary>
/// 根据道具等级，更新道具
/// </summary>
/// <param name="currentData"></param>
public string InitData(ItemRodData currentData)
{
 
    // grade
    InitGrade(currentData.m_iGrade);

    // icon
    string strNilIcon = "Nil";
    // If the sprite is not "Nil" and differs from the item's ID, it is reset to "Nil" so the next
    // block assigns the item's icon. A sprite already equal to m_strID is left unchanged.
    if (strNilIcon != m_sprIcon.spriteName)
    {
        if (currentData == null
            || m_sprIcon.spriteName != currentData.m_strID)
        {
            m_sprIcon.spriteName = strNilIcon;
        }
    }


    if (strNilIcon == m_sprIcon.spriteName)
    {
        if (currentData != null)
        {
            m_sprIcon.spriteName = currentData.m_strIcon;
        }
    }


    // count
    if (currentData == null
        || BaseGameData.IsConsumable(currentData.m_strID) == false)
    {
        // A null or non-consumable item shows the unlimited string and clears the upgrade text.
        m_lblCount.text = (TCommonFunc.GetUnLimitedString());

        m_lblUpgrade.text = string.Empty;
    }
    else
    {

        // The count comes from the equipped rod's FishingItem, looked up by its UID, not from
        // currentData itself.
        FishingItem item = UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nRodUID);


        if (currentData.m_bRepairable)
        {
            // Repairable items show remaining over maximum, for example item count 37 with
            // m_iMaxDuration 100 gives "37/100".
            m_lblCount.text = string.Format("{0}/{1}", item.m_iCount , currentData.m_iMaxDuration);
        }
        else
        {
            m_lblCount.text = string.Format("{0}", item.m_iCount);
        }

        if (item.m_iUpgrade > 0)
        {
            // An upgrade of 3 shows "+3"; zero or less clears the label.
            m_lblUpgrade.text = string.Format("+{0}", item.m_iUpgrade);
        }
        else
        {
            m_lblUpgrade.text = string.Empty;
        }
    }

    // Returns the sprite name left after the update: the existing name, the item's icon or "Nil".
    return m_sprIcon.spriteName;
}

public string InitData(ItemBaitData currentData)
{

    // grade
    InitGrade(currentData.m_iGrade);

    // icon
    string strNilIcon = "Nil";
    if (strNilIcon != m_sprIcon.spriteName)
    {
        if (currentData == null
            || m_sprIcon.spriteName != currentData.m_strID)
        {
            m_sprIcon.spriteName = strNilIcon;
        }
    }


    if (strNilIcon == m_sprIcon.spriteName)
    {
        if (currentData != null)
        {
            m_sprIcon.spriteName = currentData.m_strIcon;
        }
    }


    // count
    if (currentData == null
        || BaseGameData.IsConsumable(currentData.m_strID) == false)
    {
        m_lblCount.text = (TCommonFunc.GetUnLimitedString());


    }
    else
    {

        FishingItem item = UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nLureUID);
        // Shows the equipped lure's count with an X prefix, for example "X12". Unlike the rod and
        // reel overloads, this one leaves m_lblUpgrade untouched.
        m_lblCount.text = string.Format("X{0}", item.m_iCount);
    }

    return m_sprIcon.spriteName;
}

public string InitData(ItemReelData currentData)
{

    // grade
    InitGrade(currentData.m_iGrade);

    // icon
    string strNilIcon = "Nil";
    if (strNilIcon != m_sprIcon.spriteName)
    {
        if (currentData == null
            || m_sprIcon.spriteName != currentData.m_strID)
        {
            m_sprIcon.spriteName = strNilIcon;
        }
    }


    if (strNilIcon == m_sprIcon.spriteName)
    {
        if (currentData != null)
        {
            m_sprIcon.spriteName = currentData.m_strIcon;
        }
    }


    // count
    if (currentData == null
        || BaseGameData.IsConsumable(currentData.m_strID) == false)
    {
        m_lblCount.text = (TCommonFunc.GetUnLimitedString());

        m_lblUpgrade.text = string.Empty;
    }
    else
    {

        // Same as the rod overload, but the count and upgrade come from the equipped reel's UID.
        FishingItem item = UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nReelUID);

        if (currentData.m_bRepairable)
        {
            m_lblCount.text = string.Format("{0}/{1}", item.m_iCount, currentData.m_iMaxDuration);
        }
        else
        {
            m_lblCount.text = string.Format("{0}", item.m_iCount);
        }

        if (item.m_iUpgrade > 0)
        {
            m_lblUpgrade.text = string.Format("+{0}", item.m_iUpgrade);
        }
        else
        {
            m_lblUpgrade.text = string.Empty;
        }
    }

    return m_sprIcon.spriteName;
}

public string InitData(ItemLineData currentData)
{

    // grade
    InitGrade(currentData.m_iGrade);

    // icon
    string strNilIcon = "Nil";
    if (strNilIcon != m_sprIcon.spriteName)
    {
        if (currentData == null
            || m_sprIcon.spriteName != currentData.m_strID)
        {
            m_sprIcon.spriteName = strNilIcon;
        }
    }


    if (strNilIcon == m_sprIcon.spriteName)
    {
        if (currentData != null)
        {
            m_sprIcon.spriteName = currentData.m_strIcon;
        }
    }


    // count
    if (currentData == null
        || BaseGameData.IsConsumable(currentData.m_strID) == false)
    {
        m_lblCount.text = (TCommonFunc.GetUnLimitedString());


    }
    else
    {

        // Reads the equipped line's count and leaves m_lblUpgrade untouched.
        FishingItem item = UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nLineUID);
        m_lblCount.text = string.Format("X{0}", item.m_iCount);
    }

    return m_sprIcon.spriteName;
}

public void InitEtcData( int nCount ,string strID)
{
    int nGrade=0;
    // With no items the grade lookup is skipped and grade 0 is used. That gives a white border
    // and, after clamping in InitStar, one star.
    if(nCount>0)
        nGrade = BaseGameData.GetItemEtc(strID).m_iGrade;

    InitData(nCount, nGrade, strID);
}

public void InitStoneData ( int nCount, string strID )
{
    int nGrade = 5;

    InitData( nCount, nGrade, strID);
}

public void InitGoldData( int nCount, string strID )
{
    int nGrade = 4;

    InitData( nCount, nGrade, strID);
}

/// <summary>
/// 根据等级，更新道具
/// </summary>
/// <param name="nCount"></param>
/// <param name="nGrade"></param>
/// <param name="strID"></param>
public void InitData ( int nCount, int nGrade, string strID )
{
    // icon
    m_sprIcon.spriteName = strID;

    // count
    if ( nCount > 0 )
    {
        // Only positive counts are shown, for example 5 becomes "X5"; zero or negative leaves the
        // label empty.
        m_lblCount.text = string.Format( "X{0}", nCount );
    }
    else
    {
        m_lblCount.text = string.Empty;
    }

    // grade
    InitGrade( nGrade );
}

public void AdjustDepth( int nlocalDepth )
{
    // Puts this panel one level above the given depth (10 becomes 11) so it draws over a parent at
    // that depth.
    mPanel.depth = nlocalDepth + 1;
}

public void Enable ( bool bEnable )
{
    if( m_objAtlasPopup2Gray == null )
    {
        m_objAtlasPopup2Gray = Resources.Load( "Atlas/Atlas_PopN2Gray" , typeof(UIAtlas) ) as UIAtlas;
    }

    if( m_objAtlasShopV4Gray == null )
    {
        m_objAtlasShopV4Gray = Resources.Load( "Atlas/Atlas_ShopV4IconGray" , typeof(UIAtlas) ) as UIAtlas;
    }

    if( m_objAtlasPopup2 == null )
    {
        m_objAtlasPopup2 = Resources.Load( "Atlas/Atlas_PopN2" , typeof(UIAtlas) ) as UIAtlas;
    }

    if( m_objAtlasShopV4 == null )
    {
        m_objAtlasShopV4 = Resources.Load( "Atlas/Atlas_ShopV4Icon" , typeof(UIAtlas) ) as UIAtlas;
    }

    // True uses the normal atlases and false the gray ones, for the icon, the border and the
    // star-level sprite together.
    if( bEnable == true )
    {
        m_sprIcon.atlas = m_objAtlasShopV4;
        m_sprIconBk.atlas = m_objAtlasPopup2;
        m_objStarLevel.atlas = m_objAtlasPopup2;
    }
    else
    {
        m_sprIcon.atlas = m_objAtlasShopV4Gray ;
        m_sprIconBk.atlas = m_objAtlasPopup2Gray;
        m_objStarLevel.atlas = m_objAtlasPopup2Gray;
    }
}

private void InitGrade( int nGrade )
{
    InitLevel( nGrade );
    InitStar( nGrade );
}


private void  InitLevel( int nGrade )
{
    // Grades outside 1 to 7 keep the white default. Grades 5, 6 and 7 share the orange border.
    string strSpriteName = "WhiteBorder";
    if ( nGrade == 1 )
    {
        strSpriteName = "WhiteBorder";
    }

    if ( nGrade == 2 )
    {
        strSpriteName = "GreeBorder";
    }

    if ( nGrade == 3 )
    {
        strSpriteName = "BlueBorder";
    }

    if ( nGrade == 4 )
    {
        strSpriteName = "RedBorder";
    }

    if ( nGrade == 5 )
    {
        strSpriteName = "OrangeBorder";
    }

    if ( nGrade == 6 )
    {
        strSpriteName = "OrangeBorder";
    }

    if ( nGrade == 7)
    {
        strSpriteName = "OrangeBorder";
    }

    m_sprIconBk.spriteName = strSpriteName;
    m_sprIconBk.enabled = true;
}

private void InitStar( int nGrade )
{
    // Grades below 1 are raised to 1, so at least one star is always shown.
    if ( nGrade < 1 )
    {
        nGrade = 1;
    }


    // Shows the first nGrade of five stars, for example grade 3 shows stars 0 to 2. Grades of 5 or
    // more show all five, and m_sprArr needs at least five entries.
    for ( int i = 0; i < 5; i++ )
    {
        bool bShow = false;
        if ( i < nGrade )
        {
            bShow = true;
        }

        m_sprArr[i].gameObject.SetActive( bShow );
    }
}


public void InitStarLevel( int nGrade )
{
    m_objStarLevel.gameObject.SetActive( true );

    string strSpriteName = _TCommonFunc.GetGradeSpriteName( nGrade, true );

    m_objStarLevel.spriteName = strSpriteName;
}

public void HideText()
{
    // Hides the "RewardItemName" child when it exists; otherwise does nothing.
    GameObject obj = _TCommonFunc.FindChildInObject( gameObject, "RewardItemName" );

    if( obj != null )
    {
        obj.SetActive( false );
    }
}


}
