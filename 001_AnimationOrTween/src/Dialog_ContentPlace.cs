/// <summary>Where the dialog text sits.</summary>
public enum Dialog_ContentPlace
{
    LEFT,
    CSET,
    RSET,
    MaxRight,
    NeedRearrangement,
}
