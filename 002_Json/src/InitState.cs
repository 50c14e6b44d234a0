/// <summary>
/// Fishing state-machine state that runs MP.Init on construction; Execute and Exit do nothing.
/// </summary>
public sealed class InitState : FSMState<FishingState>
{
	public InitState()
	{
        MP.Init();
	}

    public override void Enter(FishingState fishingState)
	{
        // Set on every Enter, so FishingManager reports Init each time the machine re-enters this
        // state.
        FishingManager.eFishingState = FISHING_STATE.Init;
	}

	public override void Execute(FishingState fishingState)
	{
	}

	public override void Exit(FishingState fishingState)
	{
		
	}
}
