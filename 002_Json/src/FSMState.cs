/// <summary>
/// Base for a state driven by FSM, which calls Enter, Execute and Exit and passes its owner to
/// each.
/// </summary>
public abstract class FSMState<T>
{
	public abstract void Enter(T Entity);

	public abstract void Execute(T Entity);

	public abstract void Exit(T Entity);
}
