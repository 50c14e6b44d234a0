
/// <summary>
/// Wraps one FSM over this object. Init starts it in the InitState singleton, and the other methods
/// pass state changes and updates through to it.
/// </summary>
public class FishingState
{
	public void ChangeState(FSMState<FishingState> fishingState)
	{
		this.m_fsm.ChangeState(fishingState);
	}

	public void Init()
	{
		this.m_fsm.Init(this, Singleton<InitState>.Instance);
	}

	public void SetState(FSMState<FishingState> fishingState)
	{
		this.m_fsm.SetState(fishingState);
	}

	public void Update()
	{
		this.m_fsm.Update();
	}

	private FSM<FishingState> m_fsm = new FSM<FishingState>();
}
