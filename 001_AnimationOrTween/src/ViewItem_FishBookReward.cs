///<summary>
///도감 보상 리스트 아이템 
///</summary>

using UnityEngine;
using System.Collections;

/// <summary>
/// Reward list entry for one grade of a fish book; SetRewardState restyles it and then loads the
/// reward's item, count and stars.
/// </summary>
public class ViewItem_FishBookReward : IViewItem 
{
    #region PUBLIC_VAR

    FishBookData m_data;
    public int m_iGrade;

    public UISprite m_sprStamp;
    public UISprite m_sprRewardBg;

    public UILabel m_lblGetRewardDes;
    public UILabel m_lblRewardItemCount;
    public UILabel m_lblRewardItemName;

    public ViewInner_GoodsItem m_objGoodsItem;


    #endregion

    public override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// Binds the sprite and label fields to the children with these names.
    /// </summary>
    public override void Reset()
    {
        base.Reset();
        m_sprRewardBg = GiveValue<UISprite>("sprRewardBg");
        m_sprStamp = GiveValue<UISprite>("sprCompleteStamp");
        m_lblGetRewardDes = GiveValue<UILabel>("lblGetRewardDes");
        m_lblRewardItemCount = GiveValue<UILabel>("lblRewardItemCount");
        m_lblRewardItemName = GiveValue<UILabel>("lblRewardItemName");
    }

    #region PUBLIC_FUN

    public void Init(int grade, FishBookData data)
    {
        m_iGrade = grade;
        m_data = data;
    }


    /// <summary>
    /// Asks FishBookInfo for this book's reward item and count at m_iGrade, then fills the name,
    /// the "X" count and the goods icon with that grade as its star level.
    /// </summary>
    void SetRewardIcon()
    {
        string strItemId = null;
        int iCount = 0;

        FishBookInfo.Instance.GetRewardItemInfo(m_data.m_strFishBookID, m_iGrade, out strItemId, out iCount);

        m_lblRewardItemName.text = LocalizationFish.Get(strItemId);
        m_lblRewardItemCount.text = "X" + iCount;

        m_objGoodsItem.InitData(0, m_iGrade, strItemId);
        m_objGoodsItem.InitStarLevel(m_iGrade);
    }

    IEnumerator _SetRewardIcon()
    {
        SetRewardIcon();
        yield return null;
    }
    #endregion

    #region STATE

    public FishBookRewardUIState 			m_eRewardUIState;

    /// <summary>
    /// CanNotGet keeps whatever background sprite is already set. Complete greys out the background
    /// and count, and shows the stamp.
    /// </summary>
    public void SetRewardState(FishBookRewardUIState eState)
    {
        m_eRewardUIState = eState;

        switch (m_eRewardUIState)
        {
            case FishBookRewardUIState.CanGet:
                m_sprRewardBg.spriteName = "ItemBkNormal";
                m_sprStamp.gameObject.SetActive(false);
                m_lblRewardItemCount.color = new Color(43.0f / 255.0f, 69.0f / 255.0f, 122.0f / 255.0f);

                m_objGoodsItem.Enable(true);
                break;

            case FishBookRewardUIState.CanNotGet:
                m_sprStamp.gameObject.SetActive(false);
                m_lblRewardItemCount.color = new Color(43.0f / 255.0f, 69.0f / 255.0f, 122.0f / 255.0f);

                m_objGoodsItem.Enable(true);
                break;

            case FishBookRewardUIState.Complete:
                m_sprRewardBg.spriteName = "ItemBkGray";
                m_sprStamp.gameObject.SetActive(true);
                m_lblRewardItemCount.color = new Color(69.0f / 255.0f, 69.0f / 255.0f, 69.0f / 255.0f);

                m_objGoodsItem.Enable(false);
                break;
        }

		// The icon data is applied through a coroutine after the state styling.
		StartCoroutine (_SetRewardIcon ());
    }
    #endregion
}
