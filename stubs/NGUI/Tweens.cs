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
        comp.mDir = 1;
        comp.mFactor = 0f;
        comp.mWait = -1f;
        comp.enabled = true;
        return comp;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    protected override void OnUpdate(float f) { transform.localPosition = Vector3.Lerp(from, to, f); }
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition t = Begin<TweenPosition>(go, duration);
        t.from = go.transform.localPosition;
        t.to = pos;
        return t;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    protected override void OnUpdate(float f) { transform.localScale = Vector3.Lerp(from, to, f); }
    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale t = Begin<TweenScale>(go, duration);
        t.from = go.transform.localScale;
        t.to = scale;
        return t;
    }
}

public class TweenRotation : UITweener
{
    protected override void OnUpdate(float f) { transform.localRotation = Quaternion.Euler(Vector3.zero); }
}

public class TweenAlpha : UITweener
{
    public float from = 1f, to = 1f;
    protected override void OnUpdate(float f)
    {
        UIRect rect = GetComponent<UIRect>();
        if (rect) rect.alpha = Mathf.Lerp(from, to, f);
    }
    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha t = Begin<TweenAlpha>(go, duration);
        UIRect rect = go.GetComponent<UIRect>();
        t.from = rect ? rect.alpha : 1f;
        t.to = alpha;
        return t;
    }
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
        transform.position = Vector3.Lerp(mPos, to.position, f);
        transform.localScale = Vector3.Lerp(mScale, to.localScale, f);
    }
}
