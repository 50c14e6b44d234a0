/// <summary>States of the in-game equipment panel.</summary>
public enum EQUIP_UI_STATE
{
    MOVE_BAG_INOUT,
}
