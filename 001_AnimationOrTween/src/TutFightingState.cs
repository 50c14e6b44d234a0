/*
 * Runs the tutorial version of the fishing fight as an FSMState over FishingState, steering the
 * lesson and step values held in UserInfo while the player reels. Enter looks up InGameProc,
 * builds a three-entry dialog dispatch table and, for some lesson steps, queues an NPC dialog
 * whose hide callbacks advance a chain of steps. Each Execute ticks the timer manager and sends
 * fight messages. It then lets the handler for the current lesson (reeling, dragging, power zone
 * or stun) update tension, fish distance and step, and finally runs the dialog handler picked by
 * m_eReqDialogState. Requests go through SetReqDialogState, which turns a request for the lesson
 * and step shown last into Ready, so each step's page appears once unless ResetRequestDialog
 * clears that record. Shared state lives in static members of UserInfo, _EquipInfo,
 * _TargetFishInfo and FightingInfo, in named timers, and in m_delHide callbacks that run later.
 */
using UnityEngine;

/// <summary>
/// Instance fields hold dialog bookkeeping, power-zone progress and cached references, while lesson
/// progress is read and written through UserInfo's static members, so it is not held by this
/// instance.
/// </summary>
public sealed class TutFightingState : FSMState<FishingState>
{
    /// <summary>
    /// Lesson value of the page last shown by UpdateReqDialog or UpdateShowNowDialog, compared by
    /// SetReqDialogState. -2 means nothing is recorded; ResetRequestDialog sets it back to -2.
    /// </summary>
    private int m_iPrevReqChapterId = -2;

    /// <summary>
    /// Step half of the same record; -2 is also what GetCurrDescId returns for a lesson it does not
    /// map. ResetRequestDialog leaves this half alone.
    /// </summary>
    private int m_iPrevReqId = -2;

    /// <summary>
    /// Set when the power-zone step reaches Success01; after that, tension above 0.4 in ExPowerZone
    /// arms the MoreThan40PerTimer1 timer.
    /// </summary>
    private bool m_bPowerZoneFirstSuccess;

    /// <summary>
    /// Counts over-tension events consumed while the power-zone step is PreExPowerZone2,
    /// ExPowerZone or Fail. The values 1, 2, and 3 or more select the three branches in
    /// SendTutFightingMessage. Enter sets it to 0.
    /// </summary>
    private int m_iPowerZoneSuccessCnt;

    private float m_fGage;

    private float m_fRestTime;

    private float m_fDelayTime;

    private ViewInGame_MainCtrl m_InGamePanel;

    /// <summary>
    /// Filled in Enter, together with m_InGamePanel and m_delShowDialog; Execute dereferences all
    /// three, so it must not run before Enter.
    /// </summary>
    private InGameProc m_InGameProc;

    /// <summary>
    /// Index into m_delShowDialog, read on every Execute; SetReqDialogState is its only writer.
    /// </summary>
    private TutFightingState.RequestDialogState m_eReqDialogState;

    /// <summary>
    /// Handlers indexed by the integer value of RequestDialogState, so the array built in Enter
    /// must list them in the enum's order: Ready, Request, ShowNow.
    /// </summary>
    private TutFightingState.DelegateRequestShowDialog[] m_delShowDialog;

    /// <summary>
    /// Callback run right after a requested page is shown. SetReqDialogState replaces it only when
    /// the request is accepted, so a suppressed request keeps the previous callback.
    /// </summary>
    private TutFightingState.DelegateShowDialogAfter m_delShowAfter;

    private TutFightingState.DelegateRotationMessageAfter m_delRotationMsgAfter;

    public TutFightingState()
    {
        if (DebugSwitch.bOn)
        {
            Debug.Log("TutFightingState Constructor");
        }
    }

    public override void Enter(FishingState fishingState)
    {
        if (DebugSwitch.bOn)
        {
            Debug.Log("TutFightingState Enter");
        }
        FishingManager.eFishingState = FISHING_STATE.TUT_FIGHTING;
        _TargetFishInfo.m_bFightingTime = false;
        // The success counter starts again on each entry; m_bPowerZoneFirstSuccess is not touched
        // here.
        this.m_iPowerZoneSuccessCnt = 0;
        this.m_InGameProc = Singleton<InGameProc>.Instance;
        this.m_InGamePanel = this.m_InGameProc.m_uiInGamePanel;
        _EquipInfo.m_bLoseTension = false;
        // Starts idle. When the record differs from the current lesson and step, this also stores
        // an empty after-show callback, so the show handlers can invoke m_delShowAfter without a
        // null check.
        this.SetReqDialogState(TutFightingState.RequestDialogState.Ready, delegate
        {
        });
        // Entries 0, 1 and 2 match Ready, Request and ShowNow. Execute calls the entry chosen by
        // m_eReqDialogState on every frame.
        this.m_delShowDialog = new TutFightingState.DelegateRequestShowDialog[]
        {
            new TutFightingState.DelegateRequestShowDialog(this.UpdateReqDialogReady),
            new TutFightingState.DelegateRequestShowDialog(this.UpdateReqDialog),
            new TutFightingState.DelegateRequestShowDialog(this.UpdateShowNowDialog)
        };
        if (DebugSwitch.LessonLog)
        {
            DebugCtrl.Log(new object[]
            {
                "UserInfo.eCurrLesson_InGame：" + UserInfo.eCurrLesson_InGame
            });
        }
        // Only the steps tested below queue a page on entry. For any other lesson or step the
        // state stays Ready until a per-frame handler requests one.
        switch (UserInfo.eCurrLesson_InGame)
        {
        case UserInfo.LessonInGame.LessonReeling:
            if (UserInfo.eCurrLesson_InGameReeling == UserInfo.LessonInGameReeling.Intro)
            {
                // Only this branch calls InitNpcDialog before m_npcDialog is used.
                this.m_InGameProc.InitNpcDialog();
                this.SetReqDialogState(TutFightingState.RequestDialogState.Request, delegate
                {
                });
                // Runs when the intro page hides. It clears itself first so it runs once, resets
                // the panel, moves to ReelPressOn and queues that step's page. The record accepts
                // the request because the step id has changed.
                this.m_InGameProc.m_npcDialog.m_delHide = delegate
                {
                    this.m_InGameProc.m_npcDialog.m_delHide = null;
                    this.m_InGameProc.m_uiInGamePanel.ResetIt();
                    UserInfo.eCurrLesson_InGameReeling = UserInfo.LessonInGameReeling.ReelPressOn;
                    this.SetReqDialogState(TutFightingState.RequestDialogState.Request, delegate
                    {
                    });
                };
            }
            break;
        case UserInfo.LessonInGame.LessonDragging:
            if (UserInfo.eCurrLesson_InGameDragging == UserInfo.LessonInGameDraggin.PauseFighting)
            {
                // The step moves to PreSummary before the request, so the page shown and the step
                // recorded by the show handler are PreSummary, not PauseFighting.
                UserInfo.eCurrLesson_InGameDragging = UserInfo.LessonInGameDraggin.PreSummary;
                this.SetReqDialogState(TutFightingState.RequestDialogState.Request, delegate
                {
                });
                // Two chained hide callbacks walk PreSummary to Summary, which gets its own page,
                // and then to PostSummary, where the tutorial UI is refreshed and the fish and rod
                // objects are resumed. Each callback clears m_delHide before it installs the next
                // one.
                this.m_InGameProc.m_npcDialog.m_delHide = delegate
                {
                    this.m_InGameProc.m_npcDialog.m_delHide = null;
                    if (DebugSwitch.LessonLog)
                    {
                        Debug.LogError("TutFighting瞬间触发 <拖拽动画>");
                    }
                    UserInfo.eCurrLesson_InGameDragging = UserInfo.LessonInGameDraggin.Summary;
                    this.SetReqDialogState(TutFightingState.RequestDialogState.Request, delegate
                    {
                    });
                    this.m_InGameProc.m_npcDialog.m_delHide = delegate
                    {
                        this.m_InGameProc.m_npcDialog.m_delHide = null;
                        UserInfo.eCurrLesson_InGameDragging = UserInfo.LessonInGameDraggin.PostSummary;
                        this.m_InGameProc.m_LessonCtrl.UpdateTutorialUIState();
                        this.m_InGameProc.m_FishObject.Resume();
                        this.m_InGameProc.m_RodObject.Resume();
                    };
                };
            }
            else if (UserInfo.eCurrLesson_InGameDragging == UserInfo.LessonInGameDraggin.Jerking)
            {
                // Jerking and Reeling only queue their page. Entering again at the same step is
                // suppressed by the record.
                this.SetReqDialogState(TutFightingState.RequestDialogState.Request, delegate
                {
                });
            }
            else if (UserInfo.eCurrLesson_InGameDragging == UserInfo.LessonInGameDraggin.Reeling)
            {
                this.SetReqDialogState(TutFightingState.RequestDialogState.Request, delegate
                {
                });
            }
            break;
        case UserInfo.LessonInGame.LessonPowerZone:
            // The lesson's fight starts at its Find step, which shows its page.
            if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.Find)
            {
                this.SetReqDialogState(TutFightingState.RequestDialogState.Request, delegate
                {
                });
            }
            break;
        }
        this.m_delRotationMsgAfter = delegate
        {
        };
    }

    /// <summary>
    /// Returns the current step as an int, read from the step variable that belongs to the current
    /// lesson, or -2 for a lesson not listed. Together with the lesson value it forms the pair that
    /// SetReqDialogState compares and that the show handlers record.
    /// </summary>
    private int GetCurrDescId()
    {
        int result = -2;
        switch (UserInfo.eCurrLesson_InGame)
        {
        case UserInfo.LessonInGame.LessonCasting:
            result = (int)UserInfo.eCurrLesson_InGameCasting;
            break;
        case UserInfo.LessonInGame.LessonReeling:
            result = (int)UserInfo.eCurrLesson_InGameReeling;
            break;
        case UserInfo.LessonInGame.LessonDragging:
            result = (int)UserInfo.eCurrLesson_InGameDragging;
            break;
        case UserInfo.LessonInGame.LessonPowerZone:
            result = (int)UserInfo.eCurrLesson_InGamePowerZone;
            break;
        case UserInfo.LessonInGame.LessonStun:
            result = (int)UserInfo.eCurrLesson_InGameStun;
            break;
        }
        return result;
    }

    /// <summary>
    /// Accepts the requested state unless the current lesson and step equal the last shown pair; in
    /// that case it forces Ready and keeps the old callback. Example: after UpdateShowNowDialog
    /// records (LessonPowerZone, PreExPowerZone2), the ShowNow requests that ProcessReeling makes
    /// on each later frame of that step all end as Ready, so the page is shown once.
    /// </summary>
    private void SetReqDialogState(TutFightingState.RequestDialogState eState, TutFightingState.DelegateShowDialogAfter delShowAfter)
    {
        int num = (int)UserInfo.eCurrLesson_InGame;
        int currDescId = this.GetCurrDescId();
        if (this.m_iPrevReqChapterId == num && this.m_iPrevReqId == currDescId)
        {
            this.m_eReqDialogState = TutFightingState.RequestDialogState.Ready;
        }
        else
        {
            this.m_eReqDialogState = eState;
            this.m_delShowAfter = delShowAfter;
        }
    }

    /// <summary>
    /// Clears only the chapter half of the record, so the next request is accepted even for the
    /// same step. ProcessReeling calls this on every frame while the power-zone step is
    /// PreExPowerZone1.
    /// </summary>
    private void ResetRequestDialog()
    {
        this.m_iPrevReqChapterId = -2;
    }

    private void UpdateReqDialogReady()
    {
    }

    /// <summary>
    /// Shows the fighting page and records the pair before calling the after-show callback, so a
    /// step change made inside the callback is not recorded and a later request for the new step is
    /// accepted. Either branch of the final SetReqDialogState leaves the state Ready.
    /// </summary>
    private void UpdateReqDialog()
    {
        this.m_InGameProc.m_npcDialog.Show_Tutorial(DIALOG_MODE.TYPE_FIGHTING_TUT, 0f);
        this.m_iPrevReqId = this.GetCurrDescId();
        this.m_iPrevReqChapterId = (int)UserInfo.eCurrLesson_InGame;
        this.m_delShowAfter();
        this.SetReqDialogState(TutFightingState.RequestDialogState.Ready, delegate
        {
        });
    }

    /// <summary>
    /// Works the same way as UpdateReqDialog. Requests made in Enter and its hide callbacks use
    /// Request, while those raised during the fight in ProcessReeling and SendTutFightingMessage
    /// use ShowNow.
    /// </summary>
    private void UpdateShowNowDialog()
    {
        this.m_InGameProc.m_npcDialog.Show_Tutorial(DIALOG_MODE.TYPE_FIGHTING_TUT, 0f);
        this.m_iPrevReqId = this.GetCurrDescId();
        this.m_iPrevReqChapterId = (int)UserInfo.eCurrLesson_InGame;
        this.m_delShowAfter();
        this.SetReqDialogState(TutFightingState.RequestDialogState.Ready, delegate
        {
        });
    }

    public override void Execute(FishingState fishingState)
    {
        // This is the only place in this class that updates the timer manager, and it runs before
        // the lesson handlers on each frame.
        MyTimerManager.Instance.Update();
        this.SendTutFightingMessage();
        // Each UpdateFor method returns at once unless its lesson is current, so at most one of
        // them does work per frame.
        this.UpdateForReelingTutorial();
        this.UpdateForJerkingTutorial();
        this.UpdateForPowerZoneTutorial();
        this.UpdateForStunTutorial();
        // Dispatch runs last, so a request made by the handlers above is shown within the same
        // Execute.
        this.m_delShowDialog[(int)this.m_eReqDialogState]();
    }

    public override void Exit(FishingState fishingState)
    {
        if (DebugSwitch.bOn)
        {
            Debug.Log("TutFightingState Exit");
        }
    }

    /// <summary>
    /// Per-frame reel handling for steps that let the player reel. Depending on lesson and step it
    /// clamps tension, changes the step, or moves the fish with FightingUtil.UpdateFishDistance. It
    /// then always calls UpdateTension, calls UpdateHealth only when this frame's reel angle is
    /// positive, and pushes the tension ratio to the gauge.
    /// </summary>
    private void ProcessReeling()
    {
        // Reel angle for this frame alone; it feeds UpdateFishDistance, UpdateTension and
        // UpdateHealth below.
        float reelRotAngle = this.m_InGamePanel.GetReelRotAngle();
        // Total reel angle scaled by m_fInv360 and floored. halfTurns is half of that but at least 1: a
        // floored value of 7 gives 3.5, and 0 or 1 give 1. halfTurns is the second argument to
        // UpdateFishDistance.
        float reelTurns = Mathf.Floor(this.m_InGamePanel.GetReelTotRotAngle() * MathUtil.m_fInv360);
        float halfTurns = reelTurns * 0.5f;
        if (halfTurns < 1f)
        {
            halfTurns = 1f;
        }
        switch (UserInfo.eCurrLesson_InGame)
        {
        case UserInfo.LessonInGame.LessonReeling:
            // Reached for ReelPressOn and ReelPressOff. Tension is held inside 0.3 to 0.97 with a
            // matching warning state, and the fish does not move. Example: a ratio of 0.99 sets
            // the HIGH warning and is snapped to 0.97 before UpdateTension runs.
            if (UserInfo.eCurrLesson_InGameReeling == UserInfo.LessonInGameReeling.ReelPressOn || UserInfo.eCurrLesson_InGameReeling == UserInfo.LessonInGameReeling.ReelPressOff)
            {
                if (_EquipInfo.m_fCurrTensionRatio > 0.97f)
                {
                    this.m_InGameProc.m_InGameTensionWarning.SetTensionWarningState(TENSION_WARNING_STATE.HIGH);
                    this.SetTensionValue(0.97f);
                }
                else if (_EquipInfo.m_fCurrTensionRatio < 0.3f)
                {
                    this.m_InGameProc.m_InGameTensionWarning.SetTensionWarningState(TENSION_WARNING_STATE.LOW);
                    this.SetTensionValue(0.3f);
                }
            }
            else
            {
                // Within this lesson only the Fighting step gets here, so only that step moves the
                // fish.
                FightingUtil.UpdateFishDistance(reelRotAngle, halfTurns);
            }
            break;
        case UserInfo.LessonInGame.LessonPowerZone:
            // Runs on every frame of PostSummary. It arms a 2-second timer that moves to
            // ExPowerZone only if the step is still PostSummary, and sets the fish-state UI hook
            // to an empty delegate. The fish does not move.
            if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.PostSummary)
            {
                MyTimerManager.Instance.CreateTimer("ChangeCycle3Timer1", 2f, delegate
                {
                    MyTimerManager.Instance.ReleaseTimer("ChangeCycle3Timer1", delegate
                    {
                    });
                    if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.PostSummary)
                    {
                        UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.ExPowerZone;
                    }
                });
                this.m_InGameProc.m_InGameFishingInfo.m_delChangeTutFishStateUI = delegate(FIGHTING_LOOPSTATE eState, UISprite fishSprite)
                {
                };
            }
            else if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.ExPowerZone)
            {
                // The player released the reel with tension under 0.4. The step drops to
                // PreExPowerZone1 and its page is shown now, the pending MoreThan40PerTimer1 is
                // released, and ChangeCycle3Timer1 moves on to PreExPowerZone2 after 2 seconds if
                // the step is still PreExPowerZone1. A ratio of exactly 0.4 matches neither
                // branch, and ExPowerZone never moves the fish.
                if (_EquipInfo.m_fCurrTensionRatio < 0.4 && !this.m_InGameProc.m_uiInGamePanel.m_bReelBtnDn)
                {
                    MyTimerManager.Instance.CreateTimer("ChangeCycle3Timer1", 2f, delegate
                    {
                        if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.PreExPowerZone1)
                        {
                            UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.PreExPowerZone2;
                        }
                        MyTimerManager.Instance.ReleaseTimer("ChangeCycle3Timer1", delegate
                        {
                        });
                    });
                    MyTimerManager.Instance.ReleaseTimer("MoreThan40PerTimer1", delegate
                    {
                    });
                    UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.PreExPowerZone1;
                    this.SetReqDialogState(TutFightingState.RequestDialogState.ShowNow, delegate
                    {
                    });
                }
                else if (this.m_bPowerZoneFirstSuccess && _EquipInfo.m_fCurrTensionRatio > 0.4f)
                {
                    // Only after the first success: tension above 0.4 arms a 2-second timer that
                    // sets ExPowerZone again and requests its page.
                    MyTimerManager.Instance.CreateTimer("MoreThan40PerTimer1", 2f, delegate
                    {
                        UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.ExPowerZone;
                        this.SetReqDialogState(TutFightingState.RequestDialogState.ShowNow, delegate
                        {
                        });
                        MyTimerManager.Instance.ReleaseTimer("MoreThan40PerTimer1", delegate
                        {
                        });
                    });
                }
            }
            else if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.PreExPowerZone1)
            {
                // Trace: ExPowerZone sets PreExPowerZone1 and ShowNow, and the dispatch in the
                // same Execute shows the page and records it. On the following frames this reset
                // keeps the record clear, so when the timer moves the step to PreExPowerZone2 the
                // low-tension request there is accepted.
                this.ResetRequestDialog();
            }
            else if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.PreExPowerZone2)
            {
                // Asks for the page again while the reel is released under 0.4 tension; after the
                // first show, the record suppresses repeats until the step changes.
                if (_EquipInfo.m_fCurrTensionRatio < 0.4 && !this.m_InGameProc.m_uiInGamePanel.m_bReelBtnDn)
                {
                    this.SetReqDialogState(TutFightingState.RequestDialogState.ShowNow, delegate
                    {
                    });
                }
            }
            else if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.Success01)
            {
                // On the path from SendTutFightingMessage this branch runs for a single frame,
                // because the ShowNow callback in the same Execute moves the step to ExPowerZone.
                // Tension becomes 0.1 above InGameData.fPowerZoneRatio: a ratio of 0.7 gives 0.8,
                // and the gauge becomes 0.8 times the tension quantity.
                this.m_bPowerZoneFirstSuccess = true;
                this.SetTensionValue(InGameData.fPowerZoneRatio + 0.1f);
            }
            else if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.Success02)
            {
                FightingUtil.UpdateFishDistance(reelRotAngle, halfTurns);
            }
            else if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.Fail && reelRotAngle == 0f)
            {
                // The hide callback is installed before Out is called and sends the step back to
                // ExPowerZone. The fish still moves on this frame.
                this.m_InGameProc.m_npcDialog.m_delHide = delegate
                {
                    this.m_InGameProc.m_npcDialog.m_delHide = null;
                    UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.ExPowerZone;
                };
                this.m_InGameProc.m_npcDialog.Out();
                FightingUtil.UpdateFishDistance(reelRotAngle, halfTurns);
            }
            else
            {
                FightingUtil.UpdateFishDistance(reelRotAngle, halfTurns);
            }
            break;
        case UserInfo.LessonInGame.LessonStun:
            if (UserInfo.eCurrLesson_InGameStun == UserInfo.LessonInGameStun.FirstCombo)
            {
                // FirstCombo calls AdjustDepth(true) and keeps tension at 0.3 or more, but does
                // not move the fish.
                UI_InGame.Instance.AdjustDepth(true);
                if (_EquipInfo.m_fCurrTensionRatio < 0.3f)
                {
                    this.SetTensionValue(0.3f);
                }
            }
            else if (UserInfo.eCurrLesson_InGameStun == UserInfo.LessonInGameStun.Combo)
            {
                // Combo and InduceCombo switch on the reel button. Releasing it moves to
                // InduceCombo, pressing it returns to Combo, and each switch shows its page at
                // once. Since the step id differs from the one last recorded on each switch, the
                // record does not suppress these requests. Both steps keep tension at 0.3 or
                // above.
                if (!this.m_InGameProc.m_uiInGamePanel.m_bReelBtnDn)
                {
                    UserInfo.eCurrLesson_InGameStun = UserInfo.LessonInGameStun.InduceCombo;
                    this.SetReqDialogState(TutFightingState.RequestDialogState.ShowNow, delegate
                    {
                    });
                }
                if (_EquipInfo.m_fCurrTensionRatio < 0.3f)
                {
                    this.SetTensionValue(0.3f);
                }
            }
            else if (UserInfo.eCurrLesson_InGameStun == UserInfo.LessonInGameStun.InduceCombo)
            {
                if (this.m_InGameProc.m_uiInGamePanel.m_bReelBtnDn)
                {
                    UserInfo.eCurrLesson_InGameStun = UserInfo.LessonInGameStun.Combo;
                    this.SetReqDialogState(TutFightingState.RequestDialogState.ShowNow, delegate
                    {
                    });
                }
                if (_EquipInfo.m_fCurrTensionRatio < 0.3f)
                {
                    this.SetTensionValue(0.3f);
                }
            }
            else
            {
                FightingUtil.UpdateFishDistance(reelRotAngle, halfTurns);
            }
            break;
        default:
            // The dragging lesson and any lesson not listed only move the fish.
            FightingUtil.UpdateFishDistance(reelRotAngle, halfTurns);
            break;
        }
        FightingUtil.UpdateTension(reelRotAngle);
        // Fish health changes only on a frame with positive reel rotation; tension is updated on
        // every call.
        if (reelRotAngle > 0f)
        {
            FightingUtil.UpdateHealth(reelRotAngle);
        }
        this.m_InGameProc.m_InGameTension.SetTension(_EquipInfo.m_fCurrTensionRatio);
    }

    /// <summary>
    /// Only ReelPressOn, ReelPressOff and Fighting reel. Start, HighTension and LowTension pin
    /// tension to 0.3, 0.95 and 0.05 and show it, so nothing moves on those steps.
    /// </summary>
    private void UpdateForReelingTutorial()
    {
        if (UserInfo.eCurrLesson_InGame != UserInfo.LessonInGame.LessonReeling)
        {
            return;
        }
        switch (UserInfo.eCurrLesson_InGameReeling)
        {
        case UserInfo.LessonInGameReeling.ReelPressOn:
        case UserInfo.LessonInGameReeling.ReelPressOff:
        case UserInfo.LessonInGameReeling.Fighting:
            this.ProcessReeling();
            return;
        case UserInfo.LessonInGameReeling.Start:
            this.SetTensionValue(0.3f);
            this.m_InGameProc.m_InGameTension.SetTension(_EquipInfo.m_fCurrTensionRatio);
            return;
        case UserInfo.LessonInGameReeling.HighTension:
            this.SetTensionValue(0.95f);
            this.m_InGameProc.m_InGameTension.SetTension(_EquipInfo.m_fCurrTensionRatio);
            return;
        case UserInfo.LessonInGameReeling.LowTension:
            this.SetTensionValue(0.05f);
            this.m_InGameProc.m_InGameTension.SetTension(_EquipInfo.m_fCurrTensionRatio);
            return;
        }
        // Any other reeling step leaves the fish still and raises tension to at least 0.5: 0.2
        // becomes 0.5, while 0.8 stays 0.8.
        if (_EquipInfo.m_fCurrTensionRatio < 0.5f)
        {
            this.SetTensionValue(0.5f);
        }
        this.m_InGameProc.m_InGameTension.SetTension(_EquipInfo.m_fCurrTensionRatio);
    }

    /// <summary>
    /// HighTension and LowTension leave tension as it is. Fighting, ReelingOK and FreeFighting reel
    /// normally, and every other dragging step pins tension to 0.5 without moving the fish.
    /// </summary>
    private void UpdateForJerkingTutorial()
    {
        if (UserInfo.eCurrLesson_InGame != UserInfo.LessonInGame.LessonDragging)
        {
            return;
        }
        switch (UserInfo.eCurrLesson_InGameDragging)
        {
        case UserInfo.LessonInGameDraggin.HighTension:
        case UserInfo.LessonInGameDraggin.LowTension:
            return;
        case UserInfo.LessonInGameDraggin.Fighting:
        case UserInfo.LessonInGameDraggin.ReelingOK:
            this.ProcessReeling();
            return;
        case UserInfo.LessonInGameDraggin.Jerking:
        case UserInfo.LessonInGameDraggin.JerkingOK:
        case UserInfo.LessonInGameDraggin.Reeling:
        default:
            // Jerking, JerkingOK, Reeling and any step not listed all land here, and FreeFighting
            // is the only one of them that reels.
            if (UserInfo.eCurrLesson_InGameDragging != UserInfo.LessonInGameDraggin.FreeFighting)
            {
                this.SetTensionValue(0.5f);
                this.m_InGameProc.m_InGameTension.SetTension(_EquipInfo.m_fCurrTensionRatio);
                return;
            }
            this.ProcessReeling();
            return;
        }
    }

    private void UpdateForPowerZoneTutorial()
    {
        if (UserInfo.eCurrLesson_InGame != UserInfo.LessonInGame.LessonPowerZone)
        {
            return;
        }
        switch (UserInfo.eCurrLesson_InGamePowerZone)
        {
        // These introductory steps reel, then pin tension to 0.4 and push it again, so the gauge
        // shows 0.4 whatever UpdateTension produced.
        case UserInfo.LessonInGamePowerZone.Find:
        case UserInfo.LessonInGamePowerZone.PostFind:
        case UserInfo.LessonInGamePowerZone.PreIntro:
        case UserInfo.LessonInGamePowerZone.Intro:
        case UserInfo.LessonInGamePowerZone.Summary:
            this.ProcessReeling();
            this.SetTensionValue(0.4f);
            this.m_InGameProc.m_InGameTension.SetTension(_EquipInfo.m_fCurrTensionRatio);
            return;
        // Success02 skips reeling entirely; every step not listed reels normally.
        case UserInfo.LessonInGamePowerZone.Success02:
            return;
        case UserInfo.LessonInGamePowerZone.PreExPowerZone2:
        case UserInfo.LessonInGamePowerZone.ExPowerZone:
            this.ProcessReeling();
            return;
        }
        this.ProcessReeling();
    }

    private void UpdateForStunTutorial()
    {
        if (UserInfo.eCurrLesson_InGame != UserInfo.LessonInGame.LessonStun)
        {
            return;
        }
        // Use, ComboSummary and Summary skip reeling; every other stun step reels. ComboSummary is
        // the step set while the combo summary page is open, so reeling pauses during it.
        switch (UserInfo.eCurrLesson_InGameStun)
        {
        case UserInfo.LessonInGameStun.Use:
        case UserInfo.LessonInGameStun.ComboSummary:
        case UserInfo.LessonInGameStun.Summary:
            break;
        case UserInfo.LessonInGameStun.ExCombo:
        default:
            this.ProcessReeling();
            break;
        case UserInfo.LessonInGameStun.PreRealFighting:
        case UserInfo.LessonInGameStun.RealFighting:
            this.ProcessReeling();
            break;
        }
    }

    /// <summary>
    /// Reports a failed fight when over-tension time passes InGameData.fLineBreakTime, or when the
    /// fish's virtual distance is greater than the total line length.
    /// </summary>
    private bool CheckFightingFail()
    {
        return _EquipInfo.m_fOverTensionTime > InGameData.fLineBreakTime || _TargetFishInfo.m_fVirtualDist > _EquipInfo.m_fTotalLineLength;
    }

    /// <summary>
    /// Per-frame message checks. In the stun lesson it reports over-tension during RealFighting and
    /// rotation combos during Combo, InduceCombo and RealFighting. In the power-zone lesson each
    /// consumed over-tension event during PreExPowerZone2, ExPowerZone or Fail counts as a success
    /// that moves the lesson on. The groggy check at the end runs for every lesson.
    /// </summary>
    private void SendTutFightingMessage()
    {
        UserInfo.LessonInGame eCurrLesson_InGame = UserInfo.eCurrLesson_InGame;
        if (eCurrLesson_InGame != UserInfo.LessonInGame.LessonPowerZone)
        {
            if (eCurrLesson_InGame == UserInfo.LessonInGame.LessonStun)
            {
                if (UserInfo.eCurrLesson_InGameStun == UserInfo.LessonInGameStun.RealFighting)
                {
                    this.CheckOverTensionMessage();
                }
                if (UserInfo.eCurrLesson_InGameStun == UserInfo.LessonInGameStun.Combo || UserInfo.eCurrLesson_InGameStun == UserInfo.LessonInGameStun.InduceCombo || UserInfo.eCurrLesson_InGameStun == UserInfo.LessonInGameStun.RealFighting)
                {
                    this.CheckRotationMessage();
                }
            }
        }
        else if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.PreExPowerZone2 || UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.ExPowerZone || UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.Fail)
        {
            if (this.CheckOverTensionMessage())
            {
                this.m_iPowerZoneSuccessCnt++;
                // First success: the step becomes Success01 and its page is shown now. Its
                // after-show callback moves straight to ExPowerZone and refreshes the tutorial UI,
                // and the 2-second timer later sets ExPowerZone again and shows the page directly,
                // which bypasses the request record.
                if (this.m_iPowerZoneSuccessCnt == 1)
                {
                    MyTimerManager.Instance.ReleaseTimer("MoreThan40PerTimer1", delegate
                    {
                    });
                    UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.Success01;
                    this.SetReqDialogState(TutFightingState.RequestDialogState.ShowNow, delegate
                    {
                        this.m_InGameProc.m_npcDialog.m_delHide = null;
                        MyTimerManager.Instance.CreateTimer("MoreThan40PerTimer1", 2f, delegate
                        {
                            UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.ExPowerZone;
                            this.m_InGameProc.m_npcDialog.Show_Tutorial(DIALOG_MODE.TYPE_FIGHTING_TUT, 0f);
                            MyTimerManager.Instance.ReleaseTimer("MoreThan40PerTimer1", delegate
                            {
                            });
                        });
                        UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.ExPowerZone;
                        this.m_InGameProc.m_LessonCtrl.UpdateTutorialUIState();
                    });
                }
                else if (this.m_iPowerZoneSuccessCnt == 2)
                {
                    // Second success: the open page is dismissed with no hide callback and the
                    // lesson UI switches to the warning state. ReleaseTimer is passed a callback
                    // that arms a new 2-second timer, which returns to ExPowerZone and requests
                    // its page.
                    this.m_InGameProc.m_npcDialog.Out();
                    this.m_InGameProc.m_npcDialog.m_delHide = null;
                    this.m_InGameProc.m_LessonCtrl.SetLessonUIState(TUTORIAL_UI_STATE.STATE_TAPORULL2_WARN);
                    MyTimerManager.Instance.ReleaseTimer("MoreThan40PerTimer1", delegate
                    {
                        MyTimerManager.Instance.CreateTimer("MoreThan40PerTimer1", 2f, delegate
                        {
                            UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.ExPowerZone;
                            this.SetReqDialogState(TutFightingState.RequestDialogState.ShowNow, delegate
                            {
                            });
                            MyTimerManager.Instance.ReleaseTimer("MoreThan40PerTimer1", delegate
                            {
                            });
                        });
                    });
                }
                else if (this.m_iPowerZoneSuccessCnt >= 3)
                {
                    // Third or later success: the step moves to Success02 and its page is shown
                    // directly. When it hides, both named timers are released, the lesson switches
                    // to stun at ComboSummary with tension at 0.5, and another page is shown with
                    // argument 1f. When that page hides, tension drops to 0.3, and the next
                    // fish-state UI change clears its own hook, sets FirstCombo and shows a page.
                    MyTimerManager.Instance.ReleaseTimer("MoreThan40PerTimer1", delegate
                    {
                    });
                    UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.Success02;
                    this.m_InGameProc.m_npcDialog.Show_Tutorial(DIALOG_MODE.TYPE_FIGHTING_TUT, 0f);
                    this.m_InGameProc.m_npcDialog.m_delHide = delegate
                    {
                        this.m_InGameProc.m_npcDialog.m_delHide = null;
                        MyTimerManager.Instance.ReleaseTimer("ChangeCycle3Timer1", delegate
                        {
                        });
                        MyTimerManager.Instance.ReleaseTimer("MoreThan40PerTimer1", delegate
                        {
                        });
                        UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonStun;
                        UserInfo.eCurrLesson_InGameStun = UserInfo.LessonInGameStun.ComboSummary;
                        _EquipInfo.m_fCurrTensionGage = _EquipInfo.m_fTensionQuantity * 0.5f;
                        _EquipInfo.m_fCurrTensionRatio = 0.5f;
                        this.m_InGameProc.m_InGameTension.SetTension(_EquipInfo.m_fCurrTensionRatio);
                        this.m_InGameProc.m_npcDialog.Show_Tutorial(DIALOG_MODE.TYPE_FIGHTING_TUT, 1f);
                        this.m_InGameProc.m_LessonCtrl.SetLessonUIState(TUTORIAL_UI_STATE.STATE_FIGHTING_COMBO_1);
                        this.m_InGameProc.m_npcDialog.m_delHide = delegate
                        {
                            this.m_InGameProc.m_npcDialog.m_delHide = null;
                            _EquipInfo.m_fCurrTensionGage = _EquipInfo.m_fTensionQuantity * 0.3f;
                            _EquipInfo.m_fCurrTensionRatio = 0.3f;
                            this.m_InGameProc.m_InGameTension.SetTension(_EquipInfo.m_fCurrTensionRatio);
                            this.m_InGameProc.m_InGameFishingInfo.m_delChangeTutFishStateUI = delegate(FIGHTING_LOOPSTATE eState, UISprite fishSprite)
                            {
                                this.m_InGameProc.m_InGameFishingInfo.m_delChangeTutFishStateUI = null;
                                UserInfo.eCurrLesson_InGameStun = UserInfo.LessonInGameStun.FirstCombo;
                                this.m_InGameProc.m_npcDialog.Show_Tutorial(DIALOG_MODE.TYPE_FIGHTING_TUT, 0f);
                            };
                        };
                    };
                }
            }
        }
        else if (UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.Success02)
        {
            // During Success02 the fish-state UI hook is cleared on every frame, and over-tension
            // events are still consumed but no longer counted.
            this.m_InGameProc.m_InGameFishingInfo.m_delChangeTutFishStateUI = null;
            this.CheckOverTensionMessage();
        }
        this.CheckGroggyMessage();
    }

    /// <summary>
    /// Consumes the FightingInfo.m_bEscapeLineBreak flag. When it is set, it counts the event,
    /// clears the flag so one event produces one message, sends OVERTENSION_START and returns true;
    /// otherwise it returns false.
    /// </summary>
    private bool CheckOverTensionMessage()
    {
        bool result;
        if (FightingInfo.m_bEscapeLineBreak)
        {
            FightingInfo.m_iOverTensionCnt++;
            FightingInfo.m_bEscapeLineBreak = false;
            this.m_InGameProc.SendTutFightingMessage(FIGHTING_MSG.OVERTENSION_START);
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Awards reeling combo tiers from rotation accumulated over consecutive reeling frames. It
    /// does nothing at all, neither accumulating nor resetting, while the fish cycle is
    /// START_TIGHTROD_NOTIMER, TIGHTROD or GROGGY.
    /// </summary>
    private void CheckRotationMessage()
    {
        FIGHTING_LOOPSTATE cycleState = _TargetFishInfo.m_eCycleState;
        if (cycleState != FIGHTING_LOOPSTATE.START_TIGHTROD_NOTIMER && cycleState != FIGHTING_LOOPSTATE.TIGHTROD && cycleState != FIGHTING_LOOPSTATE.GROGGY)
        {
            float reelRotAngle = this.m_InGamePanel.GetReelRotAngle();
            if (reelRotAngle > 0f)
            {
                FightingInfo.m_fCurrRot += reelRotAngle;
                // The accumulated angle is scaled by m_fInv360 and floored before it is compared
                // with the five thresholds in FightingInfo.
                float num = Mathf.Floor(FightingInfo.m_fCurrRot * MathUtil.m_fInv360);
                // Tiers are checked in order, and each fires once until the next reset, with at
                // most one message per frame. Example: if a single frame brings the count past
                // both the first and the second threshold, ROTATION_CASE0 is sent now and
                // ROTATION_CASE1 follows on a later reeling frame.
                if (num >= FightingInfo.m_fReelingCombo01)
                {
                    if (!FightingInfo.m_bReelingCombo01)
                    {
                        FightingInfo.m_iReelingCombo01Cnt++;
                        FightingInfo.m_bReelingCombo01 = true;
                        this.m_InGameProc.SendTutFightingMessage(FIGHTING_MSG.ROTATION_CASE0);
                        this.m_delRotationMsgAfter();
                        return;
                    }
                    if (num >= FightingInfo.m_fReelingCombo02)
                    {
                        if (!FightingInfo.m_bReelingCombo02)
                        {
                            FightingInfo.m_iReelingCombo02Cnt++;
                            FightingInfo.m_bReelingCombo02 = true;
                            this.m_InGameProc.SendTutFightingMessage(FIGHTING_MSG.ROTATION_CASE1);
                            this.m_delRotationMsgAfter();
                            return;
                        }
                        if (num >= FightingInfo.m_fReelingCombo03)
                        {
                            if (!FightingInfo.m_bReelingCombo03)
                            {
                                FightingInfo.m_iReelingCombo03Cnt++;
                                FightingInfo.m_bReelingCombo03 = true;
                                this.m_InGameProc.SendTutFightingMessage(FIGHTING_MSG.ROTATION_CASE2);
                                this.m_delRotationMsgAfter();
                                return;
                            }
                            if (num >= FightingInfo.m_fReelingCombo04)
                            {
                                if (!FightingInfo.m_bReelingCombo04)
                                {
                                    FightingInfo.m_iReelingCombo04Cnt++;
                                    FightingInfo.m_bReelingCombo04 = true;
                                    this.m_InGameProc.SendTutFightingMessage(FIGHTING_MSG.ROTATION_CASE3);
                                    this.m_delRotationMsgAfter();
                                    return;
                                }
                                if (num >= FightingInfo.m_fReelingCombo05)
                                {
                                    if (!FightingInfo.m_bReelingCombo05)
                                    {
                                        FightingInfo.m_iReelingCombo05Cnt++;
                                        FightingInfo.m_bReelingCombo05 = true;
                                        this.m_InGameProc.SendTutFightingMessage(FIGHTING_MSG.ROTATION_CASE4);
                                        this.m_delRotationMsgAfter();
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A frame with zero or negative reel angle clears the accumulated rotation and all
                // five tier flags, so the combo starts again from zero.
                FightingInfo.m_fCurrRot = 0f;
                FightingInfo.m_bReelingCombo01 = false;
                FightingInfo.m_bReelingCombo02 = false;
                FightingInfo.m_bReelingCombo03 = false;
                FightingInfo.m_bReelingCombo04 = false;
                FightingInfo.m_bReelingCombo05 = false;
                return;
            }
        }
    }

    /// <summary>
    /// Sends EVENT_GROGGY_START once when fish HP falls to 0.001 or below, using the m_bGroggy flag
    /// to skip later frames. Setting the GROGGY cycle also makes CheckRotationMessage stop
    /// counting.
    /// </summary>
    private void CheckGroggyMessage()
    {
        if (_TargetFishInfo.m_fCurrHP <= 0.001f)
        {
            if (!FightingInfo.m_bGroggy)
            {
                FightingInfo.m_iGroggyCnt++;
                FightingInfo.m_bGroggy = true;
                this.m_InGameProc.m_FishObject.StopFishJump();
                this.m_InGameProc.m_FishObject.SetFightingCycleState(FIGHTING_LOOPSTATE.GROGGY);
                this.m_InGameProc.SendTutFightingMessage(FIGHTING_MSG.EVENT_GROGGY_START);
            }
        }
    }

    /// <summary>
    /// Keeps the gauge and the ratio consistent: with a tension quantity of 200 and a ratio of 0.3
    /// the gauge becomes 60. It does not update the on-screen gauge; callers push the ratio with
    /// SetTension.
    /// </summary>
    private void SetTensionValue(float fRatio)
    {
        _EquipInfo.m_fCurrTensionGage = _EquipInfo.m_fTensionQuantity * fRatio;
        _EquipInfo.m_fCurrTensionRatio = fRatio;
    }

    public delegate void DelegateRequestShowDialog();

    public delegate void DelegateRotationMessageAfter();

    public delegate void DelegateShowDialogAfter();

    /// <summary>
    /// Values double as indices into m_delShowDialog: Ready is 0, Request is 1 and ShowNow is 2.
    /// Max has no entry in that array.
    /// </summary>
    private enum RequestDialogState
    {
        Ready,
        Request,
        ShowNow,
        Max
    }
}
