/// <summary>Events of the in-game equipment panel.</summary>
public enum EQUIP_UI_EVENT
{
}
