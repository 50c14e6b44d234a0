/// <summary>How the player moves a dialog on.</summary>
public enum Dialog_InputType
{
    None,
    Touch,
    Press,
    Nouse_Touch,
    OnlyQuestionOne,
}
