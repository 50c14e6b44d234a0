using System;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    // Each test starts the game, past its lessons, and enters a fishing spot through the scene loader, then plays
    // through InGameProc frame by frame.
    public class FishingTests : IDisposable
    {
        readonly Game m_game = new Game();
        readonly InGameProc m_proc = Singleton<InGameProc>.Instance;

        public FishingTests()
        {
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonEnd;
            UserInfo.m_bBreakLineNoti = true;
            OptionInfo.m_bSFX = false;
        }

        public void Dispose()
        {
            UICamera.currentTouch.pressed = null;
            m_game.Dispose();
        }

        // Enters the first spot and taps through its first-visit dialog until the casting starts.
        void EnterSpot()
        {
            WorldMapData.nSelMapPage = 0;
            WorldMapData.nSelLocIndex = 0;
            WhiteCat.MapInfo.m_strMapID = WorldMapData.GetMapName();
            UISceneManager.Instance.ChangeScene(SCENEType.UI_InGame);
            Scenes.Frame();
            StartFishing();
        }

        // Taps through the spot's first-visit dialog until the casting starts, and closes the spot's gift if it came.
        void StartFishing()
        {
            for (int i = 0; i < 60 && FishingManager.eFishingState != FISHING_STATE.CASTING; i++)
            {
                Scenes.Tap(m_proc.m_npcDialog.m_sprBlackBg.gameObject);
                Scenes.Wait(0.5f);
            }
            Assert.Equal(FISHING_STATE.CASTING, FishingManager.eFishingState);
            GameObject gift = GameObject.Find("preStart/UI_Root/ViewTiny_ShopBuy(Clone)/bg/btnClose");
            if (gift != null)
                Scenes.Tap(gift);
        }

        void Press(bool bDown)
        {
            UICamera.currentTouch.pressed = bDown ? m_proc.m_uiInGamePanel.m_tmReelButton.gameObject : null;
        }

        // Taps a lesson page that waits for a tap (its background is up), as the player does.
        void TapPage()
        {
            GameObject bg = m_proc.m_npcDialog.m_sprBlackBg.gameObject;
            if (bg.activeInHierarchy)
                Scenes.Tap(bg);
        }

        // Plays a lesson as the player does, a frame at a time until done: taps each page that waits and holds the reel
        // as press says for the frame.
        void PlayLesson(Func<bool> done, Func<int, bool> press)
        {
            for (int i = 0; i < 2000 && !done(); i++)
            {
                TapPage();
                Press(press(i));
                Frames(1, 0.05f);
            }
        }

        static void Frames(int n, float dt)
        {
            for (int i = 0; i < n; i++)
                Scenes.Frame(dt);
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

        // Enters the first spot, unless the player fishes there already, and casts until the fish is hooked.
        void CastUntilBraking(bool bEnter = true)
        {
            if (bEnter)
                EnterSpot();
            Cast(0.5f);
            for (int i = 0; i < 60 && FishingManager.eFishingState != FISHING_STATE.BRAKING; i++)
                Frames(1, 0.1f);
            Assert.Equal(FISHING_STATE.BRAKING, FishingManager.eFishingState);
        }

        // Casts, lets the fish run out and starts the fight 30 m out.
        void Fight(bool bEnter = true)
        {
            CastUntilBraking(bEnter);
            _TargetFishInfo.m_fRunAwayCurrDist = 0f;
            _TargetFishInfo.m_fVirtualDist = 30f;
            Frames(1, 0.05f);
            Assert.Equal(FISHING_STATE.FIGHTING, FishingManager.eFishingState);
        }

        // Taps the reel, which hits the fish, until it is stunned or groggy, then holds it to reel in; lets out line
        // near full tension.
        void Reel()
        {
            FIGHTING_LOOPSTATE eState = _TargetFishInfo.m_eCycleState;
            bool bStunned = eState == FIGHTING_LOOPSTATE.FIGHTING_STUNNING || eState == FIGHTING_LOOPSTATE.GroggyCycle;
            Press(_EquipInfo.m_fCurrTensionRatio < 0.97f && (bStunned || UICamera.currentTouch.pressed == null));
            Frames(1, 0.05f);
        }

        [Fact]
        public void CastResultFollowsPointerTime()
        {
            EnterSpot();
            Cast(0.5f);
            Assert.True(CastingResultData.bPerfect);
            Assert.Equal(FISHING_STATE.Waiting, FishingManager.eFishingState);

            Cast(1f);
            Assert.False(CastingResultData.bSuccess);
        }

        // Quiet Bay's first over-tension holds the fight under its notice until a tap on it; the next one breaks the
        // line.
        [Fact]
        public void BrakingPastTensionLimitBreaksLine()
        {
            UserInfo.m_bBreakLineNoti = false;
            CastUntilBraking();
            // A fish that never tires keeps running, so the fight stays at braking.
            _TargetFishInfo.m_fCurrHP = 1e6f;
            _TargetFishInfo.m_fRunAwayCurrDist = 1e6f;
            void HoldWhileBraking()
            {
                Press(true);
                for (int i = 0; i < 3000 && FishingManager.eFishingState == FISHING_STATE.BRAKING; i++)
                    Frames(1, 0.05f);
            }
            HoldWhileBraking();
            Assert.Equal(FISHING_STATE.RESULT_NOTIFY_BREAKING, FishingManager.eFishingState);
            Scenes.Wait(2f);
            Assert.Equal(LocalizationFish.Get("_Intro_LineBreak01"), m_proc.m_npcDialog.m_panelTypeWarning.GetComponentInChildren<UILabel>().text);
            Scenes.Tap(m_proc.m_npcDialog.m_sprBlackBg.gameObject);
            Frames(2, 0.05f);
            Assert.Equal(FISHING_STATE.BRAKING, FishingManager.eFishingState);
            Assert.False(m_proc.m_npcDialog.gameObject.activeSelf);

            HoldWhileBraking();
            Assert.Equal(FISHING_STATE.RESULT_FAIL, FishingManager.eFishingState);
            Assert.Equal(_TargetFishInfo.LineBreakReason.HandleForceMax, _TargetFishInfo.LastLineBreakReason);
        }

        [Fact]
        public void SlackLineFails()
        {
            Fight();
            _EquipInfo.m_fCurrTensionGage = 0f;
            Frames(1, 0.05f);
            Assert.Equal(FISHING_STATE.RESULT_FAIL_LINE_STRENOTH, FishingManager.eFishingState);
            Assert.Equal(_TargetFishInfo.LineBreakReason.InitPairBreak, _TargetFishInfo.LastLineBreakReason);
        }

        // Reels the fighting fish in until it lands.
        void Land()
        {
            for (int i = 0; i < 3000 && FishingManager.eFishingState <= FISHING_STATE.FIGHTING; i++)
                Reel();
            Press(false);
            Assert.Equal(FISHING_STATE.Landing, FishingManager.eFishingState);
        }

        // Lands n fish from the first spot, each taken from the result screen by the button (sold, or put in the tank).
        void Catch(int n, Func<ViewInGame_Success, UIButton> button)
        {
            for (int i = 0; i < n; i++)
            {
                Fight(i == 0);
                Land();
                Scenes.Wait(1f);
                Scenes.Tap(button(m_proc.m_uiSuccess).gameObject);
                Scenes.Wait(1f);
            }
        }

        // The music volume set in the settings reaches the boss's fight music as it does the fish's.
        [Fact]
        public void MusicVolumeReachesTheBossFightMusic()
        {
            try
            {
                OptionInfo.ChangeVolumeBGM(40);
                EnterSpot();
                AudioSource[] sources = m_proc.m_SoundObject.GetComponentsInChildren<AudioSource>(true);
                Assert.Equal(0.4f, Array.Find(sources, s => s.name == "FightingSound").volume, 3);
                Assert.Equal(0.4f, Array.Find(sources, s => s.name == "BossFightingSound").volume, 3);
            }
            finally
            {
                OptionInfo.ChangeVolumeBGM(100);
            }
        }

        // The camera looks down on the landing; the result shows the reward with the rod's gold and exp options; the
        // third fish landed, a rare one as every fish is, completes the catch achievement.
        [Fact]
        public void FishReeledToTheRodIsLandedAndRewarded()
        {
            UserInfo.PlayData.m_iAchieveLandingFishX10000 = 2;
            UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nRodUID).m_strAttr = "G_0.5,X_0.5";
            Fight();
            Land();
            Assert.Equal(MAIN_CAM_STATE.LandingLookDown, m_proc.m_MainCamObject.GetCamState());

            int iCatch = UserInfo.PlayData.m_iCatchCount;
            Scenes.Wait(1f);
            Assert.Equal(string.Format("{0:n0}", UserInfo.LastFishRes.m_iRewardGold), m_proc.m_uiSuccess.m_lblGoldNew.text);
            Assert.Equal(string.Format("{0:n0}", UserInfo.LastFishRes.m_iRewardExp), m_proc.m_uiSuccess.m_lblExpNew.text);
            Scenes.Tap(m_proc.m_uiSuccess.m_btnSell.gameObject);
            Scenes.Wait(1f);
            Assert.Equal(iCatch + 1, UserInfo.PlayData.m_iCatchCount);
            Assert.Contains(UserInfo.Instance.m_listLastAchievement, a => AchievementInfo.GetAchievementID(a.m_iAchievementID) == "Achieve_02");
        }

        // A sold catch that completes a fish book brings its notice on the world map; the notice's button opens the
        // book, where the book's reward is paid once.
        [Fact]
        public void ACatchThatCompletesABookIsAnnouncedAndItsRewardPaidOnce()
        {
            UserInfo.Instance.AppendFish(new FishingRecord { m_strFishID = "Fish_02", m_fFishLength = 0.3f });
            FishBookInfo.Instance.Init();
            Fight();
            Land();
            Scenes.Wait(1f);
            Scenes.Tap(m_proc.m_uiSuccess.m_btnSell.gameObject);
            UISceneManager.Instance.ChangeScene(SCENEType.UI_WorldMap);
            Scenes.Wait(1f);
            ViewTiny_FishBookComplete notice = ViewTiny_FishBookComplete.Instance;
            Assert.True(notice.Running);
            // A bigger catch of the book's fish before the claim raises its grade; the book still owes one reward.
            UserInfo.Instance.AppendFish(new FishingRecord { m_strFishID = "Fish_02", m_fFishLength = 5f });
            FishBookInfo.Instance.UpdateFishBook("Fish_02", 5f);

            Scenes.Tap(notice.m_btnGoFishBook.gameObject);
            UI_FishBook book = UI_FishBook.Instance;
            Scenes.Tap(book.m_gridByMainList.GetComponentInChildren<ViewItem_FishBookMain>().m_btnEnter.gameObject);
            Scenes.Wait(1f);
            GameObject reward = book.m_gridBySubList.GetComponentInChildren<ViewItem_FishBookSub>().m_goGetReward;
            int iGold = UserInfo.Data.m_iGold;
            Scenes.Tap(reward);
            Scenes.Tap(reward);
            Assert.Equal(iGold + 50, UserInfo.Data.m_iGold);
            Assert.True(FishBookInfo.Instance.IsRewardComplete("BattleFront_11"));
        }

        [Fact]
        public void HitDuringAFightFillsTheStunGauge()
        {
            Fight();
            UISprite gauge = m_proc.m_InGameTension.m_sprStunGauge;
            Assert.Equal(0f, gauge.fillAmount);
            Press(true);
            Frames(1, 0.05f);
            Assert.Equal(StunDamage.fValue[(int)FIGHTING_MSG.HITTING] / m_proc.m_InGameTension.m_fStunMax, gauge.fillAmount, 3);
        }

        // The reel turns but the fish comes no nearer while it is in the air.
        [Fact]
        public void JumpingFishIsNotReeledIn()
        {
            Fight();
            // A fish that always jumps when its jump time comes, and never tires.
            _TargetFishInfo.currentFish.m_fJumpPercent = 1f;
            _TargetFishInfo.m_fCurrHP = 1e6f;
            for (int i = 0; i < 200 && !_TargetFishInfo.m_bJump; i++)
                Reel();
            Assert.True(_TargetFishInfo.m_bJump);
            float fDist = _TargetFishInfo.m_fVirtualDist;
            Press(true);
            Frames(5, 0.05f);
            Assert.True(_TargetFishInfo.m_bJump);
            Assert.True(_TargetFishInfo.m_fVirtualDist >= fDist);
        }

        [Fact]
        public void StunCountsTowardTheSkillQuests()
        {
            Fight();
            m_proc.SetStunDamage(m_proc.m_InGameTension.m_fStunMax);
            Assert.Equal(STUN_DAMAGE_STATE.DRAGGING, m_proc.m_InGameTension.GetStunDamageState());
            Assert.Equal(1, QuestInfo.UseStunCount);
        }

        // Each catch put into the tank keeps its own key there, however close the catches; a fish grown through all
        // its steps is worth what the landing screen showed.
        [Fact]
        public void TwoCatchesPutInTheTankStayTwoFish()
        {
            Singleton<MsgManager>.Instance.BuyAqua("Aqua_01", false, 0, null);
            Catch(2, success => success.m_btnPushAqua);

            BCryptList<FishingAquaFish> tank = UserInfo.m_AquaData.GetAquaData("Aqua_01");
            Assert.Equal(2, tank.Count);
            Assert.NotEqual(tank[0].m_strDate, tank[1].m_strDate);
            UserInfo.m_AquaData.GetTotalMoney("Aqua_01", 1, out bool bCash, out int nTotal);
            Assert.Equal(LocalizationFish.GetRealCurrency(nTotal), m_proc.m_uiSuccess.m_lblMaxGrowGoldNew.text);
        }

        // Steady fishing at Quiet Bay brings its boss within some casts, with the boss stamp; caught after the sea
        // bream, it completes the bay's fish book entry.
        [Fact]
        public void QuietBaysBossBitesWithinSomeCastsAndCompletesItsBook()
        {
            for (int i = 0; !_TargetFishInfo.m_bBossHit || !FishBookInfo.Instance.IsComplete("FishBook_01"); i++)
            {
                Assert.True(i < 60);
                if (i > 0)
                    Scenes.Tap(m_proc.m_uiSuccess.m_btnSell.gameObject);
                Scenes.Wait(1f);
                Fight(i == 0);
                Land();
                Scenes.Wait(1f);
            }
            Assert.Equal("Fish_02", UserInfo.LastFishRes.m_strFishID);
            Assert.True(m_proc.m_uiSuccess.m_StampTargetSlot04.gameObject.activeSelf);
        }

        // Each spot of the world map shows its own level, name and boss; the last one, entered by a level-5 player,
        // fishes its own fish, in fresh water alone.
        [Fact]
        public void EachWorldMapSpotShowsItsRowsAndFishesItsOwnFish()
        {
            UserInfo.Data.m_iLevel = 5;
            UISceneManager.Instance.ChangeScene(SCENEType.UI_WorldMap);
            Scenes.Frame();
            UI_WorldMap map = UI_WorldMap.Instance;
            MapData data = null;
            for (int i = 0; i < 6; i++)
            {
                data = BaseGameData.GetMap($"BattleFront_{i / 3 + 1}{i % 3 + 1}");
                Assert.Equal("Lv." + data.m_iRequiresLevel, map.m_stageArr[i].transform.Find("lblLv").GetComponent<UILabel>().text);
                Assert.Equal(LocalizationFish.Get(data.m_strID + "_Name"), map.m_stageArr[i].transform.Find("lblName").GetComponent<UILabel>().text);
                Scenes.Tap(map.m_stageArr[i]);
                Assert.Equal(LocalizationFish.Get(data.m_strBossFishID), map.m_viewWorldMapInfo.m_lblBossName.text);
                if (i < 5)
                    Scenes.Tap(map.m_viewWorldMapInfo.m_btnClose.gameObject);
            }
            Scenes.Tap(map.m_viewWorldMapInfo.m_btnEnter.gameObject);
            Scenes.Frame();
            StartFishing();
            Fight(false);
            Land();
            Assert.Equal("BattleFront_23", WhiteCat.MapInfo.currentMap.m_strID);
            Assert.True(WhiteCat.MapInfo.IsFreshWater && !WhiteCat.MapInfo.IsSeaWater);
            Assert.Contains(data.m_fishes, d => d.m_strFishID == UserInfo.LastFishRes.m_strFishID);
        }

        // Two catches bring the first-chest offer, whose purchase ends unpaid.
        [Fact]
        public void CatchesBringTheFirstChestOffer()
        {
            Catch(2, success => success.m_btnSell);
            Scenes.Tap(PreStart.Instance.UIRoot.GetComponentInChildren<ViewTiny_FirstChest>().m_btnBuy.gameObject);

            Assert.False(UserInfo.GiftData.GetGiftIsBuy(PayType.FirstChest));
        }

        // The world map's spot popup enters the in-game scene, which starts fishing.
        [Fact]
        public void WorldMapEntryStartsFishing()
        {
            UISceneManager.Instance.ChangeScene(SCENEType.UI_WorldMap);
            Scenes.Frame();
            UI_WorldMap map = UI_WorldMap.Instance;
            Scenes.Tap(map.m_stageArr[0]);
            Scenes.Tap(map.m_viewWorldMapInfo.m_btnEnter.gameObject);
            Scenes.Frame();
            Assert.True(UISceneManager.IsInGame);
            Assert.Equal("BattleFront_11", WhiteCat.MapInfo.currentMap.m_strID);
            Assert.Equal(FISHING_STATE.READY_00, FishingManager.eFishingState);

            // The top bar came in with the fishing scene; its pause leads back to the main screen, which takes it back.
            Scenes.Wait(1f);
            Scenes.Tap(View_BarTop.Instance.m_btnBackOrPause.gameObject);
            Scenes.Wait(1f);
            Assert.True(UISceneManager.IsInMain);
            Assert.Equal(UI_Main.Instance.transform, View_BarTop.Instance.transform.parent);
        }

        // Back on the world map after a trip (a lost fish, the gift offer closed, the fail panel's quit), a tapped spot
        // opens its own popup: the popup that entered the first spot went out with it.
        [Fact]
        public void BackOnTheWorldMapATappedSpotOpensItsOwnPopup()
        {
            UISceneManager.Instance.ChangeScene(SCENEType.UI_WorldMap);
            Scenes.Frame();
            UI_WorldMap map = UI_WorldMap.Instance;
            Scenes.Tap(map.m_stageArr[0]);
            Scenes.Tap(map.m_viewWorldMapInfo.m_btnEnter.gameObject);
            Scenes.Frame();
            StartFishing();
            Fight(false);
            _EquipInfo.m_fCurrTensionGage = 0f;
            Frames(1, 0.05f);
            Scenes.Wait(1f);
            Scenes.Tap(ViewTiny_FirstChest.Instance.m_btnClose.gameObject);
            Scenes.Wait(1f);
            Scenes.Tap(m_proc.m_uiFail.m_btnQuit.gameObject);
            Scenes.Wait(1f);
            Assert.True(UISceneManager.IsInWorldMap);

            Scenes.Tap(map.m_stageArr[1]);
            Assert.Equal("BattleFront_12", WhiteCat.MapInfo.currentMap.m_strID);
            Assert.True(map.m_viewWorldMapInfo.gameObject.activeSelf);
        }

        [Fact]
        public void WorldMapRefusesAMapAboveThePlayersLevel()
        {
            UISceneManager.Instance.ChangeScene(SCENEType.UI_WorldMap);
            Scenes.Frame();
            UI_WorldMap map = UI_WorldMap.Instance;
            Scenes.Tap(map.m_stageArr[1]);
            Scenes.Tap(map.m_viewWorldMapInfo.m_btnEnter.gameObject);

            Assert.Equal("BattleFront_12", WhiteCat.MapInfo.currentMap.m_strID);
            Assert.False(UISceneManager.IsInGame);
        }

        // A new player's cast ends the casting lesson; the reeling lesson's dialog after the bite leads into its
        // fight, where the line reeled tight and the reel kept pressed land the fish and pay the lesson's gold.
        [Fact]
        public void NewPlayersReelingLessonLandsTheFish()
        {
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonCasting;
            EnterSpot();
            int iGold = UserInfo.Data.m_iGold;
            PlayLesson(() => FishingManager.eFishingState == FISHING_STATE.Landing, i => UserInfo.eCurrLesson_InGameReeling != UserInfo.LessonInGameReeling.ReelPressOff);
            Assert.Equal(FISHING_STATE.Landing, FishingManager.eFishingState);
            Assert.False(UserInfo.Instance.IsInGameLessonFirst(UserInfo.LessonInGame.LessonCasting));
            Assert.False(UserInfo.Instance.IsInGameLessonFirst(UserInfo.LessonInGame.LessonReeling));
            Assert.Equal(UserInfo.LessonInGame.LessonEquip, UserInfo.eCurrLesson_InGame);
            Assert.Equal(iGold + 5000, UserInfo.Data.m_iGold);
        }

        // The dragging lesson goes on with the reel pressed: past its summary and tension warnings, on a jerk of the
        // fish, and to reel in, where its free fight begins.
        [Fact]
        public void DraggingLessonGoesOnWithTheReelPressed()
        {
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonDragging;
            EnterSpot();
            PlayLesson(() => UserInfo.eCurrLesson_InGameDragging >= UserInfo.LessonInGameDraggin.FreeFighting, i => true);
            Assert.Equal(UserInfo.LessonInGameDraggin.FreeFighting, UserInfo.eCurrLesson_InGameDragging);
            Assert.Equal(FISHING_STATE.TUT_FIGHTING, FishingManager.eFishingState);
        }

        // The power-zone lesson's first page shows as its fight starts; the reel pressed and the fish run out to the
        // line's end lead to its own fight, where the fish info blinks at the worn-out fish's next move and the
        // summary leads to the exercise.
        [Fact]
        public void PowerZoneLessonReachesItsExercise()
        {
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonPowerZone;
            EnterSpot();
            PlayLesson(() => UserInfo.eCurrLesson_InGamePowerZone >= UserInfo.LessonInGamePowerZone.PostSummary,
                i => FishingManager.eFishingState == FISHING_STATE.CASTING ? i % 4 == 0 : i / 20 % 2 == 0);
            Assert.Equal(UserInfo.LessonInGamePowerZone.PostSummary, UserInfo.eCurrLesson_InGamePowerZone);
            Assert.Equal(FISHING_STATE.TUT_FIGHTING, FishingManager.eFishingState);
        }

        // In the stun lesson the combos' stun, its end, the reel pressed and a second stun lead to the stun's use; the
        // catch shows the lesson's last pages, which end the lessons and save them.
        [Fact]
        public void StunLessonGoesOnByTheStunsAndEndsTheLessons()
        {
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonStun;
            UserInfo.eCurrLesson_InGameStun = UserInfo.LessonInGameStun.FirstCombo;
            Fight();
            m_proc.m_npcDialog.Show_Tutorial(DIALOG_MODE.NPCDialog);
            Press(true);
            Frames(1, 0.05f);
            m_proc.SetStunDamage(100f);
            Frames(1, 0.05f);
            Assert.Equal(UserInfo.LessonInGameStun.ExCombo, UserInfo.eCurrLesson_InGameStun);
            m_proc.m_InGameTension.SetStunDamageState(STUN_DAMAGE_STATE.DEFAULT);
            Press(true);
            Frames(3, 0.05f);
            Assert.Equal(UserInfo.LessonInGameStun.RealFighting, UserInfo.eCurrLesson_InGameStun);
            m_proc.SetStunDamage(100f);
            Frames(1, 0.05f);
            Assert.Equal(UserInfo.LessonInGameStun.Use, UserInfo.eCurrLesson_InGameStun);

            _TargetFishInfo.m_fVirtualDist = 0f;
            for (int i = 0; i < 200 && !UserInfo.LessonEnd; i++)
            {
                TapPage();
                Frames(1, 0.05f);
            }
            Assert.True(UserInfo.LessonEnd);
            Assert.False(UserInfo.Instance.IsInGameLessonFirst(UserInfo.LessonInGame.LessonStun));
        }

        // A spot visited before skips its first-visit dialog (none is shown) and casts at once; the next dialog's close
        // (a lesson page) does not start the cast again.
        [Fact]
        public void SecondVisitLeavesNoCloseActionToTheNextDialog()
        {
            EnterSpot();
            UISceneManager.Instance.ChangeScene(SCENEType.UI_Main);
            Scenes.Frame();
            EnterSpot();
            Assert.False(m_proc.m_npcDialog.gameObject.activeSelf);
            m_proc.m_npcDialog.Show_Tutorial(DIALOG_MODE.Tut_InGame);
            Scenes.Wait(1.5f);
            TapPage();
            Frames(3, 0.1f);
            Assert.Equal(FISHING_STATE.CASTING, FishingManager.eFishingState);
        }
    }
}
