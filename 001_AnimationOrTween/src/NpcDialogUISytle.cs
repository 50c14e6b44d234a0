/// <summary>The look of a custom dialog: style, input, text place, speaker and background alpha.</summary>
public class NpcDialogUISytle
{
    public Dialog_Style eType;
    public Dialog_InputType eInputType;
    public Dialog_ContentPlace eDescAlign;
    public Dialog_NpcType eNpcType;
    public float m_fBgAlpha;

    public NpcDialogUISytle(Dialog_Style type, Dialog_InputType inputType, Dialog_ContentPlace descAlign, Dialog_NpcType npcType, float fBgAlpha)
    {
        eType = type;
        eInputType = inputType;
        eDescAlign = descAlign;
        eNpcType = npcType;
        m_fBgAlpha = fBgAlpha;
    }
}
