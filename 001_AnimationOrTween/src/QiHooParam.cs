/*
 * Supplies QiHoo payment arguments. Each purchase is identified only by a goods ID string looked
 * up by the PayType's numeric value, and the channel declares no init arguments, no URL callbacks
 * and no SDK exit.
 */
using UnityEngine;

public class QiHooParam : PayBaseParam
{
    private System.Action m_InitBack;
    private bool m_Descrpition = false;

    /// <summary>
    /// Indexed by (int)PayType, so its order must follow the enum. This ID is the only value the
    /// pay call sends.
    /// </summary>
    string[] m_GoodInputIDArr = { "105760", "105761", "105762", "105763", "105764", "105765", "105767", "105766", "105809", "105802", "105864", "105808", "105863", "105806", "105807", };

    string[] m_GoodDesArr = { "6元钻石礼包", "30元钻石礼包", "108元钻石礼包", "318元钻石礼包", "618元钻石礼包", "首充大礼包", "限时药水礼包", "限时钥匙礼包", "限时综合礼包", "限时装备礼包", "药水礼包", "水族箱礼包", "场景大礼包", "场景大礼包", "通关大礼包", };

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
        string strOrderID = GetOrderID(eType);
        string strDescrp = string.Empty;

        // 是否支持物品描述
        if (m_Descrpition)
        {
            strDescrp = m_GoodDesArr[(int)eType];
        }
        object[] objArr = { strOrderID };
        return objArr;
    }

    // Enum()物品对应游戏ID
    public override string GetOrderID(PayType eType)
    {
        // GetPayParam also calls this method, so the native pay request and external order lookups
        // see the same ID.
        return m_GoodInputIDArr[(int)eType];
    }

}
