/// <summary>How the player moves a dialog on. None takes no input (the dialog's off state); OnlyQuestionOne, a
/// page that a tap on the background moves on, is Press.</summary>
public enum Dialog_InputType
{
    None,
    Touch,
    Press,
    Nouse_Touch,
    OnlyQuestionOne = Press,
}
