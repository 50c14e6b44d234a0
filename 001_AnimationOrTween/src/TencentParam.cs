/*
 * Supplies another channel's payment settings. There are no URL callbacks, no SDK exit, no init
 * parameters and no order ID. A purchase passes only the item's price.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;

public class TencentParam : PayBaseParam
{
	private System.Action m_InitBack = null;
	
	private bool m_Descrpition = false;
	
	
	public TencentParam ()
	{
		
	}
	
	/// <summary>
	/// 是否登录回调URL获取登录订单号
	/// </summary>
	/// <returns></returns>
	public override bool IsLoginURLCallBack ()
	{
		return false;
	}
	
	/// <summary>
	/// 是否充值回调URL获取购买商品资料(物品ID,多少数量,价格)
	/// </summary>
	/// <returns></returns>
	public override bool IsPayURLCallBack ()
	{
		return false;
	}
	
	
	public override bool IsSDKExit ()
	{
		return false;
	}
	
	
	/// <summary>
	///  返回初始化的参数.
	/// </summary>
	/// <returns>初始化的参数.</returns>
	public override object[] GetInitParam ()
	{	
		return null;
	}
	
	/// <summary>
	///  返回支付的参数.
	/// </summary>
	/// <returns>支付的参数.</returns>
	public override object[] GetPayParam (PayType eType)
	{
		// The price comes from UserInfo.GetPayPrice, and the cast to int drops any fraction, so
		// 6.9 becomes 6.
		float fPrice = UserInfo.GetPayPrice(eType);
		object[] param = new object[]{(int)fPrice};
		return param;
	}
	
	
	
	public override string GetOrderID (PayType eType)
	{
		return string.Empty;
	}
	
}
