using UnityEngine;

/// <summary>
/// Logoプロシージャー
/// </summary>
public sealed class LogoProc : FSMState<SceneProcedure>
{
	public override void Enter(SceneProcedure SceneProc)
	{
		if (DebugSwitch.bOn)
		{
			Debug.Log("LogoProc Enter");
		}
	}

	/// <summary>
	/// 処理.
	/// </summary>
	/// <param name="SceneProc">Scene proc.</param>
	public override void Execute(SceneProcedure SceneProc)
	{
		// Leaves on the first Execute, so the logo state lasts a single update before the main
		// menu.
		SceneProc.ChangeState(Singleton<MainMenuProc>.Instance);
	}

	/// <summary>
	/// 出て行く時の処理.
	/// </summary>
	/// <param name="SceneProc">Scene proc.</param>
	public override void Exit(SceneProcedure SceneProc)
	{
		if (DebugSwitch.bOn)
		{
			Debug.Log("LogoProc Exit");
		}
	}
}
