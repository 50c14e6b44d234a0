/// <summary>
/// The dialog's look. An NPC speaking on the right (the chest's intro) takes the full page; the notices at the far
/// right (a line broken, a boss lost) are the warning panel, which sits at the right.
/// </summary>
public enum Dialog_Style
{
    FULL,
    FLOAT,
    WARNING,
    INFO,
    Style4 = WARNING,
    CommonNPCSpeakRightMost = FULL,
}
