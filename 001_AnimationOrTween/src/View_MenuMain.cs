/// <summary>The icons at the top of the main scene.</summary>
public class View_MenuMain : IViewInner
{
    public static View_MenuMain Instance
    {
        get { return InstantiateIt("View_MenuMain") as View_MenuMain; }
    }

    public void _Out()
    {
        Out();
    }
}
