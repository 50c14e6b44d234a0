/*
 * Tracks whether the Android authority has been granted and toggles the prompt UI. StartCheck
 * queries the activity and shows ObbAuthorityUI only when authority is not yet granted, and the
 * result methods set the flag.
 */
using UnityEngine;

public class ObbAuthorityMgr : MonoBehaviour
{
    public static ObbAuthorityMgr Instance;
    bool m_bShowUI;
    bool m_bIsAuthority;


    void Awake()
    {
        Instance = this;
    }

    public bool IsAuthority()
    {
        return m_bIsAuthority;
    }


    public void OnAuthorityRet(string strRet)
    {
        // The UI is hidden only if StartCheck showed it, whereas OnSucRet sets the flag but leaves
        // the UI as it is.
        if(m_bShowUI)
        {
            ObbAuthorityUI.Instance.gameObject.SetActive(false);
        }

        m_bIsAuthority = true;
    }


    public void StartCheck()
    {
        m_bIsAuthority = ObbAndroid.IsAuthorityRequested();
        m_bShowUI = !m_bIsAuthority;
        // Depends on ObbAuthorityUI.Instance having been set by that component's Awake.
        ObbAuthorityUI.Instance.gameObject.SetActive(m_bShowUI);
    }

    public void OnFailRet(string strRet)
    {

    }
    
    public void OnSucRet(string strRet)
    {
        m_bIsAuthority = true;
    }



}
