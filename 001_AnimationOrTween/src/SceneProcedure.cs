/// <summary>
/// The scene state machine that LogoProc and MainMenuProc run in.
/// </summary>
public class SceneProcedure
{
    private FSM<SceneProcedure> m_FSM = new FSM<SceneProcedure>();

    public SceneProcedure()
    {
        m_FSM.Init(this, null);
    }

    public void ChangeState(FSMState<SceneProcedure> NewState)
    {
        m_FSM.ChangeState(NewState);
    }
}
