/*
 * Starts platform services in a fixed order. The channel config loads first because the payment
 * and analytics setup read its SDK type and version; helper components are then attached to the
 * PreStart object.
 */
using UnityEngine;

/// <summary>
/// 插件管理，统一SDK
/// </summary>
public class PluginsManager : MonoBehaviour
{
    public static PluginsManager Instance;

    public void Awake()
    {
        Instance = this;
        
        // 1.初始化渠道参数
        BuildManager.InitConfig();

        // 2.初始化支付
        string strSDKType = BuildManager.GetSDKType();
        string strPacketName = string.Empty;
        Singleton<SinglePay>.Instance.Init(strSDKType, strPacketName);

        //3.初始化统计分析平台
        string gameVer = BuildManager.GetVersion();      
        DataEyeSDK.Instance.Init(gameVer, strSDKType);
        
        // 4.暂时未定
        PreStart.Instance.gameObject.AddComponent<HelpDllClass>();
        PreStart.Instance.gameObject.AddComponent<UtilManager>();
        PreStart.Instance.gameObject.AddComponent<GetIdentertyControl>();
    }
}
