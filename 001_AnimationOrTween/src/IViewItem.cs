/// <summary>Base of the rows cloned into lists and grids.</summary>
public class IViewItem : IViewBase
{
    public virtual void Awake()
    {
        InitView();
    }

    public virtual void Reset()
    {
    }
}
