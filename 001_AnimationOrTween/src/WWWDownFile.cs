/*
 * Fetches a path or URL with WWW in a coroutine, reporting progress each frame, then hands the
 * finished WWW to the callback; Awake publishes this component as the static Instance.
 */
using UnityEngine;
using System.Collections;
public class WWWDownFile : MonoBehaviour {
    public static WWWDownFile Instance;

    private System.Action<WWW> m_CallBack;

    public virtual void Awake()
    {
        Instance = this;
    }

    public void DownLoadFile(string strResPath, System.Action<WWW> CallBack, System.Action<float> UpdateBack = null)
    {
        StartCoroutine(CoroutineDown(strResPath, CallBack, UpdateBack));
    }

    IEnumerator CoroutineDown(string strResPath,System.Action<WWW> CallBack, System.Action<float> UpdateBack = null)
    {
        yield return null;

        WWW www = new WWW(strResPath);
        while (!www.isDone)
        {
            if (UpdateBack != null)
                UpdateBack(www.progress);

            yield return null;
        }

        if (CallBack != null)
            CallBack(www);
    }
}
