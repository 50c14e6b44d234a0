/*
 * Fills one gift or reward slot from shop item data. For rods and reels it shows the grade text
 * and a damage line taken from the item tables. For other items it shows a count, and it picks the
 * icon setup from the item kind. The name colour, and for non-gear items the count outline colour,
 * follow the item grade, which key items override with fixed values.
 */
using UnityEngine;

public class ViewInner_GiftItem : MonoBehaviour
{

    public UILabel m_lblAttri;
    public UILabel m_lblName;
    public UILabel m_lblCount;
    public UILabel m_lblDamage;
    private ViewInner_GoodsItem m_objGoodsItem;


	/// <summary>
	/// The depth is passed on to the inner goods item. Before InitData has found that item, the
	/// call does nothing.
	/// </summary>
	public void AdjustHeight(int nHeight) {
		if (m_objGoodsItem == null) {
			return;
		}
		m_objGoodsItem.AdjustDepth(nHeight);
	} 
	
    public void InitData(ShopItemData itemData)
    {
        int cnt = itemData.m_iBuyCount;
        int grade = itemData.m_iGrade;
        string itemId = itemData.m_strItemID;
        
        // Looks up the child named "GoodsItem" on each call; InitData needs that child and its
        // ViewInner_GoodsItem component.
        m_objGoodsItem = transform.FindChild("GoodsItem").gameObject.GetComponent<ViewInner_GoodsItem>();

        m_lblName.SetText(itemData.m_strName, false);

        bool bRod = BaseGameData.IsRod(itemId);
        bool bReel = BaseGameData.IsReel(itemId);

        if (bRod || bReel)
        {
            if (itemData.m_iGrade > 0)
            {
                // The grade number is wrapped in colour tags so it stands out inside the localized
                // text; a grade of 0 writes no text here.
                string strGrade = LocalizationFish.Get("*B1_Option_Property",
                                            "[#c85e34]" + itemData.m_iGrade.ToString()
                                            + "[#87513b]");
                m_lblAttri.SetText(strGrade, false);
            }

            string strDmg = string.Empty;
            if (bReel)
            {
                ItemReelData reelData = BaseGameData.GetItemReel(itemId);
                m_objGoodsItem.InitData(reelData);
                // The float damage from the item table is truncated to an int for display: 12.7
                // shows as 12.
                int nDmg = (int)reelData.m_fDamage;
                strDmg = "[#87513b]"
                    + LocalizationFish.Get("*B1_Info_ReelHarm") + " "
                    + "[#c85e34]" + nDmg.ToString();
            }
            else
            {
                ItemRodData rodData = BaseGameData.GetItemRod(itemId);
                m_objGoodsItem.InitData(rodData);
                int nDmg = (int)rodData.m_fDamage;
                strDmg = "[#87513b]"
                    + LocalizationFish.Get("*B1_Info_RodHarm") + " "
                    + "[#c85e34]" + nDmg.ToString();
            }
            m_lblDamage.SetText(strDmg, false);


            m_lblCount.gameObject.SetActive(false);
            m_lblDamage.gameObject.SetActive(true);
            m_lblAttri.gameObject.SetActive(true);
        }
        else
        {
            m_lblCount.gameObject.SetActive(true);
            m_lblDamage.gameObject.SetActive(false);
            m_lblAttri.gameObject.SetActive(false);

            // Non-gear items show their buy count with an "x" prefix: a count of 3 shows as "x3".
            string strCnt = "x" + cnt.ToString();
            
            m_lblCount.SetText(strCnt, false);
        
            if (BaseGameData.IsBooster(itemId))
            {
                ItemEtcData etcData = BaseGameData.GetItemEtc(itemId);
                m_objGoodsItem.InitEtcData(etcData.m_iCount, itemId);
            }
            else if (BaseGameData.IsLure(itemId))
            {
                ItemBaitData lure = BaseGameData.GetItemLure(itemId);

                m_objGoodsItem.InitData(lure.m_iCount, lure.m_iGrade, itemId);
            }
            else
            {
                // The gold, cash and key checks are separate ifs, not an else chain, so each one
                // that matches initializes the goods item.
                bool bGold = BaseGameData.IsGold(itemId);
                if (bGold)
                {
                    m_objGoodsItem.InitGoldData(cnt, "Shit_01");
                }

                bool bCash = BaseGameData.IsCash(itemId);
                if (bCash)
                {
                    m_objGoodsItem.InitStoneData(cnt, "Stone_01");
                }

                bool bKey = BaseGameData.IsKey(itemId);
                if (bKey)
                {
                    //1.출력 아이템 등급 Rare
                    grade = 3;
                    //2.실버열쇠 성공시 Epic
                    bool bIsKeySilver = BaseGameData.IsKey_Silver(itemId);
                    if (bIsKeySilver)
                    {
                        grade = 4;
                    }

                    //3.왕의 열쇠 성공시 Leagnd
                    bool bIsKeyKing = BaseGameData.IsKey_King(itemId);
                    if (bIsKeyKing)
                    {
                        grade = 5;
                    }

                    m_objGoodsItem.InitData(cnt, grade, itemId);
                }
            }
			// For non-gear items the count outline and the name colour use the grade as adjusted
			// above. Rods and reels keep the item's own grade for the name colour.
			m_lblCount.effectColor = ShopInfo.GetGradeColor(grade);
        }
		m_lblName.color	 = ShopInfo.GetGradeColor(grade);
        
    }
}
