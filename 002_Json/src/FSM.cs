/// <summary>
/// Generic state machine: Init stores the owner and enters the first state, ChangeState runs Exit
/// on the old state and then Enter on the new one, and Update runs Execute on the current state on
/// each call.
/// </summary>
public class FSM<T>
{
	private FSMState<T> m_CurrentState;

	private T m_Owner;

	private FSMState<T> m_PreviousState;

	public FSMState<T> CurrentState
	{
		get
		{
			return this.m_CurrentState;
		}
	}

	public void Awake()
	{
		this.m_CurrentState = null;
		this.m_PreviousState = null;
	}

	public void ChangeState(FSMState<T> NewState)
	{
		this.m_PreviousState = this.m_CurrentState;
		if (this.m_PreviousState != null)
		{
			this.m_PreviousState.Exit(this.m_Owner);
		}
		this.m_CurrentState = NewState;
		if (this.m_CurrentState != null)
		{
			this.m_CurrentState.Enter(this.m_Owner);
		}
	}

	public void Init(T Owner, FSMState<T> InitialState)
	{
		this.m_Owner = Owner;
		this.ChangeState(InitialState);
	}

	/// <summary>
	/// ChangeState records the current state as the previous one, so reverting twice swaps back and
	/// forth between the same two states.
	/// </summary>
	public void RevertToPreviousState()
	{
		if (this.m_PreviousState != null)
		{
			this.ChangeState(this.m_PreviousState);
		}
	}

	/// <summary>
	/// Swaps states without calling Exit or Enter.
	/// </summary>
	public void SetState(FSMState<T> NewState)
	{
		this.m_PreviousState = this.m_CurrentState;
		this.m_CurrentState = NewState;
	}

	public void Update()
	{
		if (this.m_CurrentState != null)
		{
			this.m_CurrentState.Execute(this.m_Owner);
		}
	}
}
