using System.Collections.Generic;

/// <summary>
/// Queues the popups asked for and shows the oldest one once the one it showed before is gone and
/// no drop item is up.
/// </summary>
public static class PopupPriorityManager
{
    static readonly List<IView_Tiny> s_queue = new List<IView_Tiny>();
    static IView_Tiny s_showing;
    public static bool DropItemRunning;

    public static void ShowRequest(IView_Tiny view)
    {
        if (!s_queue.Contains(view))
            s_queue.Add(view);
    }

    public static void Update()
    {
        s_queue.RemoveAll(v => !v);
        if (DropItemRunning || s_queue.Count == 0 || (s_showing && s_showing.gameObject.activeSelf))
            return;
        IView_Tiny view = s_showing = s_queue[0];
        s_queue.RemoveAt(0);
        if (view is ViewTiny_FishBookComplete)
            ((ViewTiny_FishBookComplete)view).ShowNow();
        else if (view is ViewTiny_ShopBuy)
            ((ViewTiny_ShopBuy)view).Show();
    }
}
