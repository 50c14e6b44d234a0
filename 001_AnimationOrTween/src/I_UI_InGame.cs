/*
 * Contract for in-game UI with three calls: Idle, Active and InActive.
 */
using UnityEngine;

public interface I_UI_InGame
{
    void Idle();
    void Active();
    void InActive();
}
