/// <summary>The tank the player is in and the scene to go back to, shared by the aquarium screens.</summary>
public static class AquaCurData
{
    public static string m_strCurAquaID = string.Empty;
    /// <summary>The fish last clicked in the tank's list: the one the move dialog moves.</summary>
    public static int m_nCurSel = -1;
    public static SCENEType m_eLastType = SCENEType.UI_Main;
}
