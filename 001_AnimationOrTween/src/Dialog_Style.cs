/// <summary>The dialog's look.</summary>
public enum Dialog_Style
{
    FULL,
    FLOAT,
    WARNING,
    INFO,
    Style4,
    CommonNPCSpeakRightMost,
}
