/*
 * Supplies the UC channel's payment settings, reading them from the static UCConfig. Both
 * URL-callback checks and SDK exit report true. GetInitParam packs eight UCConfig values in a
 * fixed order. GetPayParam packs the debug flag, a fixed price, the server ID, four empty fields
 * and a callback URL. Both arrays are positional, so their order must match what the receiver
 * expects.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;

public class UCParam : PayBaseParam
{
	private System.Action m_InitBack = null;
	
	private bool m_Descrpition = false;
	
	public UCParam ()
	{
		
	}
	
	/// <summary>
	/// 是否登录回调URL获取登录订单号
	/// </summary>
	/// <returns></returns>
	public override bool IsLoginURLCallBack ()
	{
		return true;
	}
	
	/// <summary>
	/// 是否充值回调URL获取购买商品资料(物品ID,多少数量,价格)
	/// </summary>
	/// <returns></returns>
	public override bool IsPayURLCallBack ()
	{
		return true;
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
		return new object[]{UCConfig.debugMode,UCConfig.logLevel,UCConfig.cpid,UCConfig.gameid,UCConfig.serverid,UCConfig.servername, UCConfig.enablePayHistory, UCConfig.enableLogout};
	}
	
	/// <summary>
	///  返回支付的参数.
	/// </summary>
	/// <returns>支付的参数.</returns>
	public override object[] GetPayParam (PayType eType)
	{
		// eType is not read here, so every PayType is charged the same 0.1 price.
		float fPrice = 0.1f;
		//测试模式,价格,游戏区服ID,中文物品描述,服务器透传参数,是否强制用户登录,强制使用支付宝(-1不强制1强制),UC订单ID回调URL
		object[] param = new object[]{UCConfig.debugMode,fPrice,UCConfig.serverid,String.Empty, String.Empty,String.Empty,String.Empty,"http://cloud.bmob.cn/YOUR_BMOB_APP_ID/PayCallBack_UC"};
		
		return param;
	}



	public override string GetOrderID (PayType eType)
	{
		return string.Empty;
	}

}

/// <summary>
/// Shared static settings. Their values are read at the moment GetInitParam or GetPayParam runs, so
/// any change must be made before those calls.
/// </summary>
public static class UCConfig
{
	//必填，CPID，UC开放平台签发给CP的唯一ID
	public static int cpid=0;
	//必填，当前游戏的游戏ID，如多款游戏同属一个CPID，游戏ID将区分到具体游戏
	public static int gameid=0;
	//透传字段，cp自定义，登录验证结果服务器回传该字段，0-9999
	public static int serverid=0;
	//调试模式，测试阶段调试SDK使用，建议false
	public static bool debugMode=true;
	//日志输出级别，0-9, 数值越大级别越高，建议1
	public static int logLevel=2;
	//游戏区服名称，非必传，无区服概念的游戏可不传该参数
	public static string servername=string.Empty;
	//方向锁定选择，landscape,portrait;  游戏进行方向的设置。

	public static int orientation = 0;
	//是否启用充值记录 ,建议false
	public static bool enablePayHistory=false;
	//是否启用退出游戏事件接口，true启用，启用时游戏退出游戏不会弹出SDK的退出游戏界面，而是直接调用UCCallbackListener的onExited方法
	public static bool enableLogout=false;
	//登录UI控制开关，0为sdk拉取登录界面通过点关闭按钮退出游戏；1为sSDK拉取登录界面通过按返回键退出游戏。 该开关不会影响回调返回值，关闭按钮返回600，返回键返回501。
    public static int loginUISwitch=1;
    public static bool inited;
    public static int initRetryTimes;
	public static bool logined;
}
