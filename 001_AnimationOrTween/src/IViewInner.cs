/// <summary>Base of the views placed inside a screen (bars, list items, inner panels).</summary>
public class IViewInner : IViewBase
{
    protected virtual void Awake()
    {
        InitView();
    }

    public static IViewInner InstantiateIt(string strName)
    {
        return InstantiateView("UI/IInner/", strName) as IViewInner;
    }

    public virtual void In()
    {
        BringIn(0f);
    }

    public virtual void Out()
    {
        DisMiss(0f);
    }
}
