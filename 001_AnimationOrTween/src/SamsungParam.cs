/*
 * Builds the Samsung channel's arguments. Init passes an app ID and key. Each purchase sends seven
 * items in this order: device ID, player level, item title, ware ID, price, a fresh GUID and the
 * server result URL. The channel uses no order ID, URL callback or SDK exit.
 */
using UnityEngine;

public class SamsungParam : PayBaseParam
{
    private System.Action m_InitBack;
    private bool m_Descrpition = false;

    /// <summary>
    /// Titles and ware IDs are both picked by (int)PayType, so both arrays must follow the enum
    /// order.
    /// </summary>
    string[] m_GoodInputTitleArr = { "6元钻石礼包", "30元钻石礼包", "98元钻石礼包", "198元钻石礼包", "328元钻石礼包", "首充大礼包", "限时药水礼包", "限时综合礼包", "限时钥匙礼包", "限时装备礼包", "药水礼包", "水族箱礼包", "场景大礼包", "场景大礼包", "通关大礼包", };

    // 对应AppMgr.xml里的<item id="xxx"/>
    int[] m_waresidInputTypeArr = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 11, 12,};

    public override bool IsLoginURLCallBack()
    {
        return false;
    }

    public override bool IsPayURLCallBack()
    {
        return false;
    }

    public override bool IsSDKExit()
    {
        return false;
    }

    // 渠道Init参数
    public override object[] GetInitParam()
    {
        string strAppID = "YOUR_APP_ID";
        string strAppKey = "YOUR_APP_KEY";

        object[] objArr = { strAppID, strAppKey };
        return objArr;
    }

    // 渠道支付参数
    public override object[] GetPayParam(PayType eType)
    {
        // [额外参数] 
        float fPrice = UserInfo.GetPayPrice(eType);
        int waresid = m_waresidInputTypeArr[(int)eType];
        string title = m_GoodInputTitleArr[(int)eType];
        string uid = UserInfo.Instance.GetIDFA();	     //IMEI|IOS设备号|机器人账号
        // A new GUID is made on every call, so each pay request carries a distinct flow ID, even
        // for a repeated purchase.
        string openid = System.Guid.NewGuid().ToString();//流水ID
        string exorderno = UserInfo.Data.m_iLevel.ToString();//角色等级
        string cpurl = "http://cloud.bmob.cn/" + IOSPackageMessage.GetWebCloudStr() + "/PayRet";

        object[] objArr = { uid, exorderno, title, waresid, fPrice, openid, cpurl };
        return objArr;
    }

    // Enum()物品对应游戏ID
    public override string GetOrderID(PayType eType)
    {
        return string.Empty;
    }

}
