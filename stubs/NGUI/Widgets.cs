// Stand-in for NGUI (the UI kit): widgets keep their text, sprite names, colours, sizes, values and depths; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BetterList<T> : IEnumerable<T>
{
    readonly List<T> mList = new List<T>();
    public int size => mList.Count;
    public T this[int i] { get => mList[i]; set => mList[i] = value; }
    public void Add(T item) => mList.Add(item);
    public void Clear() => mList.Clear();
    public IEnumerator<T> GetEnumerator() => mList.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => mList.GetEnumerator();
}

public class EventDelegate
{
    public delegate void Callback();
    readonly Callback mCallback;
    public EventDelegate(Callback call) { mCallback = call; }
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        var d = new EventDelegate(callback);
        list.Add(d);
        return d;
    }
    public static void Set(List<EventDelegate> list, Callback callback) { list.Clear(); Add(list, callback); }
    public static void Execute(List<EventDelegate> list)
    {
        // NGUI's Execute also drops one-shot delegates after they run; this stub has no one-shot
        // option.
        foreach (EventDelegate d in list.ToArray()) d.mCallback?.Invoke();
    }
}

public static class NGUITools
{
    public static Vector2 screenSize => new Vector2(Screen.width, Screen.height);
    public static void SetActive(GameObject go, bool state, bool compatibilityMode = true) { if (go) go.SetActive(state); }
}

public class UIRect : MonoBehaviour
{
    float mAlpha = 1f;
    public virtual float alpha { get => mAlpha; set => mAlpha = value; }
    public UIRect parent => transform.parent ? transform.parent.GetComponentInParent<UIRect>() : null;
}

public class UIWidget : UIRect
{
    public Color color = Color.white;
    public int width = 100, height = 100;
    public override float alpha { get => color.a; set => color.a = value; }
    /// <summary>
    /// This does nothing in this stub; NGUI resizes the widget to its sprite's or texture's pixel
    /// size.
    /// </summary>
    public virtual void MakePixelPerfect() { }
}

public class UIFont : MonoBehaviour { }
public class UIAtlas : MonoBehaviour { }
public class UIAnchor : MonoBehaviour { }

public class UILabel : UIWidget
{
    public enum Effect { Outline = 2 }
    public string text = "";
    public UIFont bitmapFont;
    public Effect effectStyle;
    public Color effectColor = Color.black;
    public int fontSize = 16;
}

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName;
    public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UIPanel : UIRect
{
    public int depth;
    public Vector4 baseClipRegion;
    public Vector2 clipOffset;
    public Vector3[] worldCorners
    {
        get
        {
            float x0 = clipOffset.x + baseClipRegion.x - baseClipRegion.z * 0.5f, x1 = x0 + baseClipRegion.z;
            float y0 = clipOffset.y + baseClipRegion.y - baseClipRegion.w * 0.5f, y1 = y0 + baseClipRegion.w;
            return new[] { transform.TransformPoint(new Vector3(x0, y0)), transform.TransformPoint(new Vector3(x0, y1)),
                transform.TransformPoint(new Vector3(x1, y1)), transform.TransformPoint(new Vector3(x1, y0)) };
        }
    }
}

public class UIRoot : MonoBehaviour
{
    /// <summary>
    /// This is fixed at 720 in this stub, whatever the screen; NGUI's UIRoot works it out from its
    /// scaling style and the screen height.
    /// </summary>
    public int activeHeight => 720;
}

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch { public GameObject current, pressed; }
    public static MouseOrTouch currentTouch = new MouseOrTouch();
    public static bool IsPressed(GameObject go) => currentTouch.pressed == go && go != null;
    /// <summary>Sends an input event (e.g. "OnClick", or "OnPress" with true) to the object's scripts, as a touch on it would.</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (!go || !go.activeInHierarchy) return;
        currentTouch.current = go;
        Type[] args = obj == null ? Type.EmptyTypes : new[] { obj.GetType() };
        foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
        {
            var m = mb.GetType().GetMethod(funcName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, args, null);
            try { if (mb.enabled && m != null) m.Invoke(mb, obj == null ? null : new[] { obj }); }
            catch (System.Reflection.TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
        }
        currentTouch.current = null;
    }
}
