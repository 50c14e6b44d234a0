using System.Collections.Generic;

/// <summary>
/// The charge offer shown when the player is short: cash is bought with money through the first
/// cash pack's payment; energy and gold with cash, at the energy shop's first offer and the live
/// gold price, after the player confirms the cash. Where no price is known nothing is offered.
/// </summary>
public class UIBuyManager
{
	public void ShowChargeUI(BuyType eType, string strSrc)
	{
		MsgManager msg = Singleton<MsgManager>.Instance;
		if (!string.IsNullOrEmpty(strSrc))
			DataEyeSDK.Instance.OnEvent(strSrc, eType.ToString());
		if (eType == BuyType.Jewel)
		{
			PayData pay = msg.GetPayCost(PayType.PayType_Com01);
			msg.BuyCash(new TPayMsg { m_nPayType = (int)PayType.PayType_Com01, m_nAddCash = pay.m_iGetNumberPurchase + pay.m_iGiveNumber, m_nCostMoney = (int)pay.m_fConsumerPrices, m_strSrc = strSrc });
			return;
		}
		int nAdd = 0, nPrice = 0;
		if (eType == BuyType.Energy)
		{
			List<EnergyShopInfo> list = EnergyShopInfo.LastList ?? EnergyShopInfo.InstanceList;
			if (list.Count > 0)
			{
				nAdd = list[0].AddEnergy;
				nPrice = list[0].CashPrice;
			}
		}
		else
		{
			LiveShopItemPriceInfo gold = LiveShopItemPriceInfo.Get(CommonValue.GOLD_ID);
			if (gold == null)
			{
				ViewTiny_Common.FastType_NotEnoughGold();
				return;
			}
			nAdd = gold.Count;
			nPrice = gold.CashPrice;
		}
		if (nAdd <= 0)
			return;
		msg.ConfirmConsumeCash(nPrice, null, () =>
		{
			if (eType == BuyType.Energy)
				msg.BuyEnergy(nAdd, nPrice, null);
			else
				msg.BuyGold(nAdd, nPrice, null);
		});
	}
}
