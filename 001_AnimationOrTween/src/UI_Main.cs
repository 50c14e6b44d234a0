/// <summary>
/// The main scene view: its bars and top icons come in and go out with it, a player still in the lessons gets the
/// main lesson's dialog, the tank list opened from its bottom bar goes out with it, and the boat takes the player to
/// the world map.
/// </summary>
public class UI_Main : IView_UI
{
    public UnityEngine.GameObject m_goBoat;

    public static UI_Main Instance
    {
        get { return InstantiateIt("UI_Main") as UI_Main; }
    }

    protected override void Awake()
    {
        base.Awake();
        m_goBoat.AddComponent<UIEventListener>().onClick = delegate { UISceneManager.Instance.ChangeScene(SCENEType.UI_WorldMap); };
    }

    public override void In(Pose pose = Pose.Normal)
    {
        base.In(pose);
        View_BarTop.Instance.InstanceBarTop(transform);
        // Again once in: the in-game top bar's pause, which brings this screen, puts the bar back under the in-game view.
        mPanel.SetOnceAct_BringIn(() => View_BarTop.Instance.InstanceBarTop(transform));
        View_BarBottom.Instance.In();
        View_MenuMain.Instance.In();
        if (UserInfo.LessonEnd)
            ActiveBoat();
        else if (!PreStart.Instance.m_bUILoadDone)
            View_DialogCtrl.Instance.ShowDialog_Tutorial(DIALOG_MODE.Tut_Main);
    }

    public override void Out(Pose pose = Pose.Normal)
    {
        base.Out(pose);
        View_BarTop.Instance.Out();
        View_BarBottom.Instance.Out();
        View_MenuMain.Instance.Out();
        if (UI_Aquarium.Instance)
            UI_Aquarium.Instance.Out(pose);
    }

    public void ActiveBoat()
    {
        m_goBoat.SetActive(true);
    }
}
