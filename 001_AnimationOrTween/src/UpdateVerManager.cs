using UnityEngine;

/// <summary>
/// Acts on what the payment SDK's protection check reports through PayBaseSDK.OnProtectRet: a
/// newer version to download, or a cracked game, which quits. Reports that come before Init are
/// held for Check at start-up.
/// </summary>
public class UpdateVerManager
{
    private bool m_bInit;
    private bool m_bCracked;
    private string m_strNewVer;
    private string m_strURL;

    public void Init()
    {
        m_bInit = true;
    }

    public void SetInfor(string strVer, string strURL)
    {
        m_strNewVer = strVer;
        m_strURL = strURL;
        if (m_bInit) Check();
    }

    public void OnGameCracked()
    {
        m_bCracked = true;
        if (m_bInit) Check();
    }

    public void Check()
    {
        if (m_bCracked)
        {
            Application.Quit();
        }
        else if (m_strNewVer != null && m_strNewVer != BuildManager.GetVersion())
        {
            string strURL = m_strURL;
            Singleton<MsgManager>.Instance.MessageBox(m_strNewVer, null, () => Singleton<SinglePay>.Instance.OpenAPK(strURL));
            m_strNewVer = null;
        }
    }
}
