/// <summary>The main scene view, with the boat that takes the player to the world map.</summary>
public class UI_Main : IView_UI
{
    public UnityEngine.GameObject m_goBoat;

    public static UI_Main Instance
    {
        get { return InstantiateIt("UI_Main") as UI_Main; }
    }

    public void ActiveBoat()
    {
        m_goBoat.SetActive(true);
    }
}
