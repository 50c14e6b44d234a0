using System.Collections;

/// <summary>A white flash over the screen.</summary>
public class ViewTiny_WhiteWhite : IView_Tiny
{
    public static ViewTiny_WhiteWhite Instance
    {
        get { return InstantiateIt("ViewTiny_WhiteWhite") as ViewTiny_WhiteWhite; }
    }

    /// <summary>After the delay it fades in over fIn seconds, then out over fOut seconds.</summary>
    public void ShowOnce(float fDelay, float fIn, float fOut)
    {
        mGo.SetActive(true);
        StartCoroutine(_ShowOnce(fDelay, fIn, fOut));
    }

    IEnumerator _ShowOnce(float fDelay, float fIn, float fOut)
    {
        yield return new UnityEngine.WaitForSeconds(fDelay);
        In(fIn);
        yield return new UnityEngine.WaitForSeconds(fIn);
        Out(fOut);
    }
}
