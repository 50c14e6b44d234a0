/*
 * Builds Snowfish pay arguments: the price in cents, an order string, the item title, a count of
 * one and the server result URL. The channel sends no init arguments and uses no order ID, URL
 * callback or SDK exit.
 */
using UnityEngine;

public class SnowfishParam : PayBaseParam
{
    private System.Action m_InitBack;
    private bool m_Descrpition = false;

    string[] m_GoodInputTitleArr = { "6元钻石礼包", "30元钻石礼包", "98元钻石礼包", "198元钻石礼包", "328元钻石礼包", "首充大礼包", "限时药水礼包", "限时综合礼包", "限时钥匙礼包", "限时装备礼包", "药水礼包", "水族箱礼包", "场景大礼包", "场景大礼包", "通关大礼包", };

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
        return null;
    }

    // 渠道支付参数
    public override object[] GetPayParam(PayType eType)
    {
        // [额外参数] 
        int iNowPay = (int)(UserInfo.GetPayPrice(eType) * 100);
        // The price above is scaled by 100 and truncated to an int, so 6.0 becomes 600; the title
        // is picked by (int)PayType.
        string title = m_GoodInputTitleArr[(int)eType];
        string cpurl = "http://cloud.bmob.cn/" + IOSPackageMessage.GetWebCloudStr() + "/PayRet";
        // Joins the player level and device ID with '=', so level 12 gives "12=" followed by the
        // ID.
        string exorderno = UserInfo.Data.m_iLevel.ToString() + "=" + UserInfo.Instance.GetIDFA();
        int count = 1;

        object[] objArr = { iNowPay, exorderno, title, count, cpurl };
        return objArr;
    }

    // Enum()物品对应游戏ID
    public override string GetOrderID(PayType eType)
    {
        return string.Empty;
    }

}
