using System;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Fishing.Tests.Prefab;

namespace Fishing.Tests
{
    // Each test builds the in-game view as its prefab would, then plays through InGameProc frame by frame.
    public class FishingTests : IDisposable
    {
        readonly InGameProc m_proc = Singleton<InGameProc>.Instance;
        readonly GameObject m_goUI;
        readonly GameObject m_goPreStart = new GameObject("preStart");
        readonly ViewInGame_Success m_success;

        public FishingTests()
        {
            LoadTablesAndPlayer("fishing");
            // A start-up object that stays asleep, so no start-up runs under the test.
            m_goPreStart.SetActive(false);
            typeof(PreStart).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, m_goPreStart.AddComponent<PreStart>());
            DataEyeSDK.Instance = m_goPreStart.AddComponent<DataEyeSDK>();
            Singleton<MsgManager>.Instance.Init();
            FishBookInfo.Instance.Init();
            OptionInfo.m_bSFX = false;
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonEnd;
            UserInfo.m_bBreakLineNoti = true;
            WorldMapData.nSelMapPage = 1;

            m_goUI = new GameObject("UI_InGame");
            m_goUI.SetActive(false);
            m_goUI.AddComponent<UI_InGame>();
            m_success = Put<ViewInGame_Success>(m_goUI, "ViewInGame_Success");
            Put<Transform>(m_success.gameObject, "m_goDropItemCollider/gray");
            Put<UILabel>(m_success.gameObject, "m_btnShare/Label");
            Put<UILabel>(m_success.gameObject, "View_InGameSuccessNew/GamemainData/SpriteAward/LabelAward");
            Wire(m_success);
            ViewTiny_Dialog dialog = Put<ViewTiny_Dialog>(m_goUI, "ViewTiny_Dialog");
            Put<UISprite>(dialog.gameObject, "m_sprBlackBg");
            Put<UISprite>(dialog.gameObject, "m_panelTypeFloat/bg/bg/float_sprNpcFace");
            Put<UILabel>(dialog.gameObject, "m_panelTypeFloat/bg/float_lblContent");
            Wire(dialog);
            Wire(Put<View_BarTop>(m_goUI, "View_BarTop"));
            m_goUI.SetActive(true);
            new GameObject("SceneMgr_InGame").AddComponent<SceneMgr_InGame>();
            m_proc.InitNpcDialog();
        }

        public void Dispose()
        {
            UICamera.currentTouch.pressed = null;
            UnityEngine.Object.DestroyImmediate(m_goUI);
            UnityEngine.Object.DestroyImmediate(SceneMgr_InGame.Instance.gameObject);
            UnityEngine.Object.DestroyImmediate(m_goPreStart);
        }

        void Press(bool bDown)
        {
            UICamera.currentTouch.pressed = bDown ? m_proc.m_uiInGamePanel.m_tmReelButton.gameObject : null;
        }

        static void Frames(int n, float dt)
        {
            for (int i = 0; i < n; i++)
                Engine.RunFrame(dt);
        }

        // Hits the casting pointer after fTime seconds of swing.
        void Cast(float fTime)
        {
            m_proc.ChangeFishingState(FISHING_STATE.CASTING);
            Frames(Mathf.RoundToInt(fTime / 0.1f), 0.1f);
            Press(true);
            Frames(1, 0f);
            Press(false);
        }

        void CastUntilBraking()
        {
            Cast(0.5f);
            for (int i = 0; i < 60 && FishingManager.eFishingState != FISHING_STATE.BRAKING; i++)
                Frames(1, 0.1f);
            Assert.Equal(FISHING_STATE.BRAKING, FishingManager.eFishingState);
        }

        [Fact]
        public void CastResultFollowsPointerTime()
        {
            Cast(0.5f);
            Assert.True(CastingResultData.bPerfect);
            Assert.Equal(FISHING_STATE.Waiting, FishingManager.eFishingState);

            Cast(1f);
            Assert.False(CastingResultData.bSuccess);
        }

        [Fact]
        public void BrakingPastTensionLimitBreaksLine()
        {
            CastUntilBraking();
            // A fish that never tires keeps running, so the fight stays at braking.
            _TargetFishInfo.m_fCurrHP = 1e6f;
            _TargetFishInfo.m_fRunAwayCurrDist = 1e6f;
            Press(true);
            for (int i = 0; i < 3000 && FishingManager.eFishingState == FISHING_STATE.BRAKING; i++)
                Frames(1, 0.05f);
            Assert.Equal(FISHING_STATE.RESULT_FAIL, FishingManager.eFishingState);
            Assert.Equal(_TargetFishInfo.LineBreakReason.HandleForceMax, _TargetFishInfo.LastLineBreakReason);
        }

        [Fact]
        public void SlackLineFails()
        {
            CastUntilBraking();
            _TargetFishInfo.m_fRunAwayCurrDist = 0f;
            _TargetFishInfo.m_fVirtualDist = 30f;
            Frames(1, 0.05f);
            Assert.Equal(FISHING_STATE.FIGHTING, FishingManager.eFishingState);
            _EquipInfo.m_fCurrTensionGage = 0f;
            Frames(1, 0.05f);
            Assert.Equal(FISHING_STATE.RESULT_FAIL_LINE_STRENOTH, FishingManager.eFishingState);
            Assert.Equal(_TargetFishInfo.LineBreakReason.InitPairBreak, _TargetFishInfo.LastLineBreakReason);
        }

        [Fact]
        public void FishReeledToTheRodIsLandedAndRewarded()
        {
            CastUntilBraking();
            _TargetFishInfo.m_fRunAwayCurrDist = 0f;
            _TargetFishInfo.m_fVirtualDist = 30f;
            // Reel while the line is under 60% tension, let out line above it.
            for (int i = 0; i < 3000 && FishingManager.eFishingState <= FISHING_STATE.FIGHTING; i++)
            {
                Press(_EquipInfo.m_fCurrTensionRatio < 0.6f);
                Frames(1, 0.05f);
            }
            Press(false);
            Assert.Equal(FISHING_STATE.Landing, FishingManager.eFishingState);

            int iCatch = UserInfo.PlayData.m_iCatchCount;
            UICamera.Notify(m_success.m_btnSell.gameObject, "OnClick", null);
            Frames(5, 0.1f);
            Assert.Equal(iCatch + 1, UserInfo.PlayData.m_iCatchCount);
        }

        // Entering a spot on the world map brings in the in-game scene (here the view built above, as from its prefab), which starts fishing.
        [Fact]
        public void WorldMapEntryStartsFishing()
        {
            UnityEngine.Object.DestroyImmediate(SceneMgr_InGame.Instance.gameObject);
            FishingManager.eFishingState = FISHING_STATE.Init;
            WhiteCat.MapInfo.m_strMapID = "BattleFront_11";
            GameObject goMap = new GameObject("UI_WorldMap");
            goMap.SetActive(false);
            typeof(UI_WorldMap).GetMethod("DelegateWorldmapJudge", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(goMap.AddComponent<UI_WorldMap>(), new object[] { goMap.AddComponent<ViewTiny_WorldMapInfo>(), true });
            UnityEngine.Object.DestroyImmediate(goMap);
            Assert.True(UISceneManager.IsInGame);
            Assert.Equal(FISHING_STATE.READY_00, FishingManager.eFishingState);
        }

        [Fact]
        public void CastingLessonIsCompletedAndSavedByTheCast()
        {
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonCasting;
            UserInfo.eCurrLesson_InGameCasting = UserInfo.LessonInGameCasting.Casting;
            Cast(0.5f);
            Assert.Equal(UserInfo.LessonInGameCasting.Complete, UserInfo.eCurrLesson_InGameCasting);
            Assert.False(UserInfo.Instance.IsInGameLessonFirst(UserInfo.LessonInGame.LessonCasting));
        }
    }
}
