using System.Collections.Generic;

/// <summary>Keeps the popup views that are shown, newest last.</summary>
public static class TinyPanelMgr
{
    static readonly List<IView_Tiny> s_list = new List<IView_Tiny>();

    public static int QueueSize
    {
        get { s_list.RemoveAll(v => !v); return s_list.Count; }
    }

    /// <summary>The newest popup shown, or null.</summary>
    public static IView_Tiny Top
    {
        get { return QueueSize > 0 ? s_list[s_list.Count - 1] : null; }
    }

    public static void Add(IView_Tiny view)
    {
        s_list.Remove(view);
        s_list.Add(view);
    }

    public static void Remove(IView_Tiny view)
    {
        s_list.Remove(view);
    }
}
