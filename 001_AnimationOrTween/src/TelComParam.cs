/*
 * Supplies one payment channel's settings by overriding PayBaseParam. Both URL-callback checks
 * report false, SDK exit reports true, and init takes no parameters. A purchase is described by a
 * billing code chosen by PayType. GetPayParam gets that code through GetOrderID, which indexes
 * m_GoodInputIDArr by the enum's integer value, and pairs it with the fixed string "sms".
 */
using UnityEngine;
using System;
using System.Security.Cryptography;

public class TelComParam : PayBaseParam
{
	private System.Action m_InitBack = null;

	private bool m_Descrpition = false;

	/// <summary>
	/// 计费参数(物品计费代码,bbs计费代码ID)
	/// </summary>
	private string[] m_GoodInputIDArr = new string[]{"TOOL11",    "TOOL12",    "TOOL13",   "TOOL14",   "TOOL15",    "TOOL16",   "TOOL18",   "TOOL17",   "TOOL24",   "TOOL19",   "TOOL25",   "TOOL23",   "TOOL20",   "TOOL21",    "TOOL22"};
	//物品描述
	private string[] m_GoodDesArr = new string[]{"40颗石" , string.Empty,    string.Empty,   string.Empty,   string.Empty,    string.Empty,   string.Empty,   string.Empty,   string.Empty};

	public TelComParam ()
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
		return true;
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

		if(m_Descrpition == true)
		{
			strDescription = m_GoodDesArr[(int)eType];
		}
		
		//计费代码,描述
		object[] param = new object[]{strOrderID, "sms"};
		
		return param;
	}



	public override string GetOrderID (PayType eType)
	{
		return m_GoodInputIDArr[(int)eType];
	}

}
