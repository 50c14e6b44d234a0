/// <summary>Where the dialog text sits. Text to be placed beside its speaker (the chest's intro) sits right.</summary>
public enum Dialog_ContentPlace
{
    LEFT,
    CSET,
    RSET,
    MaxRight,
    NeedRearrangement = RSET,
}
