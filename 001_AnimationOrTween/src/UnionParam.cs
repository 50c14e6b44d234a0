/*
 * Supplies another channel's payment settings. There are no URL callbacks, no SDK exit and no init
 * parameters. A purchase is described only by a three-digit billing code picked by PayType through
 * GetOrderID.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;

public class UnionParam : PayBaseParam
{
	private System.Action m_InitBack = null;

	private bool m_Descrpition = false;

	/// <summary>
	/// 计费参数(物品计费代码,bbs计费代码ID)
	/// </summary>
	private string[] m_GoodInputIDArr = new string[]{"011",  "012",   "013", "014",  "015",    "016",  "018",   "017",  "024",  "019",   "025",  "023",   "020",  "021",   "022"};


	public UnionParam ()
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
		string strOrderID = GetOrderID(eType);
		//描述
		string strDescription = string.Empty;

		//计费代码
		object[] param = new object[]{strOrderID};
		
		return param;
	}



	public override string GetOrderID (PayType eType)
	{
		return m_GoodInputIDArr[(int)eType];
	}

}
