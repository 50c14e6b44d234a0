/// <summary>Base of the scene views that UISceneManager switches between.</summary>
public class IView_UI : IViewBase
{
    /// <summary>
    /// InitView registers the view under its name, so later InstantiateIt calls return this one
    /// rather than cloning the prefab.
    /// </summary>
    protected virtual void Awake()
    {
        InitView();
    }

    public static IView_UI InstantiateIt(string strName)
    {
        return InstantiateView("UI/IUI/", strName) as IView_UI;
    }

    /// <summary>
    /// Normal takes 0.3 seconds, Fast 0.15, and Nil switches at once.
    /// </summary>
    public virtual void In(Pose pose = Pose.Normal)
    {
        BringIn(PoseTime(pose));
    }

    public virtual void Out(Pose pose = Pose.Normal)
    {
        DisMiss(PoseTime(pose));
    }

    public virtual void OnSceneEscape()
    {
        UISceneManager.Instance.ChangeScene(SCENEType.UI_Main);
    }
}
