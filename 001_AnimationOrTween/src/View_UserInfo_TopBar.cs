/// <summary>The top bar with the player's level, gold, gems and energy.</summary>
public class View_UserInfo_TopBar : IViewInner
{
    public UILabel m_lblLevel, m_lblGold, m_lblCash, m_lblEnergy;

    public static View_UserInfo_TopBar Info_Instance
    {
        get { return InstantiateIt("View_UserInfo_TopBar") as View_UserInfo_TopBar; }
    }

    // While shown, the bar follows the player's values.
    void Update()
    {
        UpdateValueWithInActive();
    }

    /// <summary>Shows the values now, even while the bar is hidden.</summary>
    public void UpdateValueWithInActive()
    {
        m_lblLevel.text = UserInfo.Data.m_iLevel.ToString();
        m_lblGold.text = UserInfo.Data.m_iGold.ToString("n0");
        m_lblCash.text = UserInfo.Data.m_iCash.ToString("n0");
        m_lblEnergy.text = UserInfo.Data.m_iEnergy.ToString();
    }
}
