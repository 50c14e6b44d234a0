/// <summary>The loading cover shown while a scene is prepared.</summary>
public class View_Loading : IViewInner
{
    public static View_Loading Instance
    {
        get { return InstantiateIt("View_Loading") as View_Loading; }
    }
}
