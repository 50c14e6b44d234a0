/// <summary>The icons at the top of the main scene: each opens a screen that no other screen leads to.</summary>
public class View_MenuMain : IViewInner
{
    public UIButton m_btnSettings, m_btnAbout, m_btnDailyReset, m_btnFishBook, m_btnAchievement, m_btnUserInfo;

    public static View_MenuMain Instance
    {
        get { return InstantiateIt("View_MenuMain") as View_MenuMain; }
    }

    protected override void Awake()
    {
        base.Awake();
        EventDelegate.Add(m_btnSettings.onClick, () => ViewTiny_Settings.Instance.Show());
        EventDelegate.Add(m_btnAbout.onClick, () => ViewTiny_About.Instance.Show());
        EventDelegate.Add(m_btnDailyReset.onClick, ShowDailyReset);
        EventDelegate.Add(m_btnFishBook.onClick, () => UI_FishBook.Instance.Show());
        EventDelegate.Add(m_btnAchievement.onClick, () => UI_Achievement.Instance.Show());
        EventDelegate.Add(m_btnUserInfo.onClick, () =>
        {
            View_UserInfo_TopBar.Info_Instance.UpdateValueWithInActive();
            View_UserInfo_TopBar.Info_Instance.In();
        });
    }

    /// <summary>The daily quests' reset: its text gives the price of a new draw, which its refresh asks of the service.</summary>
    static void ShowDailyReset()
    {
        ViewTiny_DailyReset popup = ViewTiny_DailyReset.Instance;
        int nCash = PhantomOfService.DailyRefreshCash();
        popup.SetContent(LocalizationFish.Get("_DailyQuestReset_Content", nCash));
        popup.m_delegateCommand = (p, yes) => PhantomOfService.Instance.SendRequest(new FishingReqBuyCashItem { m_strAction = "REFRESH_DAILYQUEST", m_iCashPrice = nCash }, res =>
        {
            if (res.IsReturn(-2))
                ViewTiny_Common.FastType_NotEnoughJewel();
            else if (!res.IsReturnFail)
                p.Hide();
        });
        popup.Show();
    }

    public void _Out()
    {
        Out();
    }
}
