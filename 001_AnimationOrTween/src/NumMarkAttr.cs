using UnityEngine;

/// <summary>A count mark (red point) on a button: its kind, whether it shows, where and its object.</summary>
public class NumMarkAttr
{
    public bool bAlive;
    public NumMarkType eType;
    public GameObject goParent;
    public Vector3 vBornPos;
    public GameObject goMark;
}
