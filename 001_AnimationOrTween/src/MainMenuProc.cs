using UnityEngine;

/// <summary>
/// The main menu state that follows LogoProc; the main UI itself is run by UISceneManager.
/// </summary>
public sealed class MainMenuProc : FSMState<SceneProcedure>
{
    public override void Enter(SceneProcedure SceneProc)
    {
        if (DebugSwitch.bOn)
        {
            Debug.Log("MainMenuProc Enter");
        }
    }

    public override void Execute(SceneProcedure SceneProc)
    {
    }

    public override void Exit(SceneProcedure SceneProc)
    {
    }
}
