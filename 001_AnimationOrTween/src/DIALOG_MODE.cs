/// <summary>Which story a dialog tells.</summary>
public enum DIALOG_MODE
{
    FirstStage,
    Tut_Main,
    Tut_InGame,
    WorldMap,
    PreQuest,
    PostQuest,
    CUSTOM,
    TYPE_FIGHTING_TUT = Tut_InGame,
    NPCDialog = Tut_InGame,
}
