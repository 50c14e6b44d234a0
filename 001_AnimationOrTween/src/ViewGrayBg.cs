/// <summary>The gray background laid under popups that need one.</summary>
public class ViewGrayBg : IViewInner
{
    public static ViewGrayBg Instance
    {
        get { return InstantiateIt("ViewGrayBg") as ViewGrayBg; }
    }
}
