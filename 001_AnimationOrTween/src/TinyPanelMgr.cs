using System.Collections.Generic;

/// <summary>Keeps the popup views that are shown, newest last.</summary>
public static class TinyPanelMgr
{
    static readonly List<IView_Tiny> s_list = new List<IView_Tiny>();

    public static int QueueSize
    {
        get { s_list.RemoveAll(v => !v); return s_list.Count; }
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
