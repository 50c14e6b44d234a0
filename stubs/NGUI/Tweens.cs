// Stand-in for NGUI tweens: the value moves from `from` to `to` over `duration` in Update.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float delay, duration = 1f;
    float mFactor, mWait = -1f;
    int mDir = 1;

    void Update()
    {
        if (mWait < 0f) mWait = delay;
        if (mWait > 0f) { mWait -= Time.deltaTime; return; }
        mFactor += duration > 0f ? mDir * Time.deltaTime / duration : mDir;
        bool done = mDir > 0 ? mFactor >= 1f : mFactor <= 0f;
        mFactor = Mathf.Clamp01(mFactor);
        OnUpdate(mFactor);
        // Each tween here plays once and then stops; NGUI's tweens can also loop or ping-pong by
        // their style, and they fire onFinished callbacks.
        if (done) enabled = false;
    }

    public void PlayForward() { mDir = 1; enabled = true; }
    public void ResetToBeginning()
    {
        mWait = -1f;
        mFactor = mDir < 0 ? 1f : 0f;
        OnUpdate(mFactor);
    }
    protected abstract void OnUpdate(float factor);

    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>() ?? go.AddComponent<T>();
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mWait = -1f;
        comp.PlayForward();
        return comp;
    }
}

// A tween of one value; Begin starts it from the value the object has now.
public abstract class UITweener<T> : UITweener
{
    public T from, to;
    protected abstract T value { get; set; }
    protected static TTween Begin<TTween>(GameObject go, float duration, T target) where TTween : UITweener<T>
    {
        TTween t = Begin<TTween>(go, duration);
        t.from = t.value;
        t.to = target;
        return t;
    }
}

public class TweenPosition : UITweener<Vector3>
{
    protected override Vector3 value { get => transform.localPosition; set => transform.localPosition = value; }
    protected override void OnUpdate(float f) { value = Vector3.Lerp(from, to, f); }
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) => Begin<TweenPosition>(go, duration, pos);
}

public class TweenScale : UITweener<Vector3>
{
    public TweenScale() { from = to = Vector3.one; }
    protected override Vector3 value { get => transform.localScale; set => transform.localScale = value; }
    protected override void OnUpdate(float f) { value = Vector3.Lerp(from, to, f); }
    public static TweenScale Begin(GameObject go, float duration, Vector3 scale) => Begin<TweenScale>(go, duration, scale);
}

public class TweenRotation : UITweener<Vector3>
{
    protected override Vector3 value { get => transform.localEulerAngles; set => transform.localRotation = Quaternion.Euler(value); }
    protected override void OnUpdate(float f) { value = Vector3.Lerp(from, to, f); }
}

public class TweenAlpha : UITweener<float>
{
    public TweenAlpha() { from = to = 1f; }
    protected override float value
    {
        get { UIRect rect = GetComponent<UIRect>(); return rect ? rect.alpha : 1f; }
        set { UIRect rect = GetComponent<UIRect>(); if (rect) rect.alpha = value; }
    }
    protected override void OnUpdate(float f) { value = Mathf.Lerp(from, to, f); }
    public static TweenAlpha Begin(GameObject go, float duration, float alpha) => Begin<TweenAlpha>(go, duration, alpha);
}

public class TweenTransform : UITweener
{
    public Transform to;
    Vector3 mPos, mScale;
    bool mStarted;
    protected override void OnUpdate(float f)
    {
        if (!to) return;
        if (!mStarted) { mStarted = true; mPos = transform.position; mScale = transform.localScale; }
        // Rotation is left alone here, and the start is taken at the first update; NGUI's
        // TweenTransform also turns the rotation and can start from a from transform.
        transform.position = Vector3.Lerp(mPos, to.position, f);
        transform.localScale = Vector3.Lerp(mScale, to.localScale, f);
    }
}
