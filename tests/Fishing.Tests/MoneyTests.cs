using System;
using Xunit;

namespace Fishing.Tests
{
    // The money paths (chests, redeem codes, gifts, map tickets, energy) in a started game, through their screens.
    public class MoneyTests : IDisposable
    {
        readonly Game m_game = new Game();

        public void Dispose() => m_game.Dispose();

        // The King chest opened from the bottom bar, for a player with cash and no King key.
        static ViewTiny_TreasureChest KingChest(int iCash)
        {
            UserInfo.Data.m_iCash = iCash;
            return Chest(ChestType.King);
        }

        static ViewTiny_TreasureChest Chest(ChestType eType)
        {
            View_BarBottom.Instance.In();
            Scenes.Tap(View_BarBottom.Instance.m_btnChest.gameObject);
            ViewTiny_TreasureChest chest = ViewTiny_TreasureChest.Instance;
            Scenes.Wait(1f);
            Scenes.Tap(chest.m_arrGoBoxBtn[(int)eType]);
            Scenes.Wait(1f);
            return chest;
        }

        [Fact]
        public void KingPullGivesTackleForItsCashPrice()
        {
            int iItems = UserInfo.Data.m_listItem.Count;
            Scenes.Tap(KingChest(100).m_btnLuckyKing.gameObject);
            Scenes.Wait(3f);

            // The single pull draws past the first 120 of the weights: tackle, never the stones.
            Assert.Equal(100 - BaseGameData.GetCashGacha(1).m_iCashPrice, UserInfo.Data.m_iCash);
            Assert.Equal(iItems + 1, UserInfo.Data.m_listItem.Count);
            Assert.True(BaseGameData.IsRod(UserInfo.Data.m_listItem[iItems].m_strItemID));
        }

        [Fact]
        public void KingTenPullGivesTenItemsWithAGradeFourForItsPrice()
        {
            ViewTiny_TreasureChest chest = KingChest(1000);
            Assert.Equal("260", chest.m_lblLuckyKing10Price.text);
            Scenes.Tap(chest.m_btnLuckyKing10.gameObject);
            Scenes.Wait(3f);

            // Ten prizes, the sure one a grade-4 rod; the stones among the others (up to 20 each) come back as cash.
            Assert.Equal(10, ViewTiny_ItemList10.Instance.m_grid.transform.childCount);
            Assert.Contains(UserInfo.Data.m_listItem, item => item.m_strItemID == "Rod_03");
            Assert.InRange(UserInfo.Data.m_iCash, 1000 - 260, 1000 - 260 + 9 * 20);
        }

        // Silver pulls for gold: the gold drink's count, 1~3 on its row, reaches the row's top.
        [Fact]
        public void ChestPullCountsReachTheTopOfTheirRange()
        {
            UserInfo.Data.m_iGold = 100000;
            ViewTiny_TreasureChest chest = Chest(ChestType.Silver);
            var counts = new System.Collections.Generic.List<int>();
            for (int i = 0; i < 6; i++)
            {
                int iBefore = UserInfo.Instance.FindItem("Drink_02")?.m_iCount ?? 0;
                Scenes.Tap(chest.m_btnLucky.gameObject);
                Scenes.Wait(1f);
                counts.Add((UserInfo.Instance.FindItem("Drink_02")?.m_iCount ?? 0) - iBefore);
                Scenes.Tap(ViewTiny_ItemDetail.Instance.m_ensure.gameObject);
                Scenes.Wait(0.5f);
            }
            Assert.Contains(3, counts);
        }

        [Fact]
        public void RedeemCodeGivesItsGiftOnce()
        {
            ViewTiny_Settings settings = ViewTiny_Settings.Instance;
            for (int i = 0; i < 2; i++)
            {
                settings.m_iPutCode.value = "QM3R021";
                Scenes.Tap(settings.m_btnConfigmCode.gameObject);
                Scenes.Wait(1f);
            }

            // The second row's second column: the gift bag of pay type 1, two gold boosters, given once.
            Assert.Equal(2, UserInfo.Instance.FindItem("Drink_02").m_iCount);
            Assert.True(UserInfo.Instance.GetRequestCode(1, 1));
        }

        [Fact]
        public void CastSpendsTheMapsEnergyAndWithNoneOffersEnergyForCash()
        {
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonEnd;
            WorldMapData.nSelMapPage = 0;
            WorldMapData.nSelLocIndex = 0;
            WhiteCat.MapInfo.m_strMapID = WorldMapData.GetMapName();
            UISceneManager.Instance.ChangeScene(SCENEType.UI_InGame);
            Scenes.Frame();
            InGameProc proc = Singleton<InGameProc>.Instance;
            for (int i = 0; i < 60 && FishingManager.eFishingState != FISHING_STATE.CASTING; i++)
            {
                Scenes.Tap(proc.m_npcDialog.m_sprBlackBg.gameObject);
                Scenes.Wait(0.5f);
            }
            void Cast()
            {
                proc.ChangeFishingState(FISHING_STATE.CASTING);
                Scenes.Wait(0.5f);
                UICamera.currentTouch.pressed = proc.m_uiInGamePanel.m_tmReelButton.gameObject;
                Scenes.Frame(0f);
                UICamera.currentTouch.pressed = null;
            }

            Cast();
            Assert.Equal(FISHING_STATE.Waiting, FishingManager.eFishingState);
            Assert.Equal(UserInfo.MaxEnergy - 1, UserInfo.Data.m_iEnergy);

            UserInfo.Data.m_iEnergy = 0;
            UserInfo.Data.m_iCash = 10;
            Cast();
            Assert.Equal(FISHING_STATE.CASTING, FishingManager.eFishingState);
            Scenes.Tap(PreStart.Instance.UIRoot.GetComponentInChildren<ViewTiny_Common>().m_btnYes1.gameObject);
            Assert.Equal((15, 0), (UserInfo.Data.m_iEnergy, UserInfo.Data.m_iCash));
        }

        [Fact]
        public void BoughtMapTicketOpensItsSpot()
        {
            UserInfo.Data.m_iCash = 100;
            UISceneManager.Instance.ChangeScene(SCENEType.UI_WorldMap);
            Scenes.Frame();
            UI_WorldMap map = UI_WorldMap.Instance;
            ViewTiny_WorldMapInfo info = map.m_viewWorldMapInfo;
            Scenes.Tap(map.m_stageArr[1]);

            // Enter on the locked spot offers the ticket.
            Scenes.Tap(info.m_btnEnter.gameObject);
            Scenes.Tap(PreStart.Instance.UIRoot.GetComponentInChildren<ViewTiny_Buy>().m_btnBuy.gameObject);
            Assert.Equal(100 - BaseGameData.GetMap("BattleFront_12").m_iReqCash, UserInfo.Data.m_iCash);
            Scenes.Tap(info.m_btnEnter.gameObject);
            Scenes.Frame();
            Assert.True(UISceneManager.IsInGame);
            Assert.Equal("BattleFront_12", WhiteCat.MapInfo.currentMap.m_strID);
        }

        [Fact]
        public void TimedGiftWindowEndsAfterItsDays()
        {
            UserGiftData gifts = UserInfo.GiftData;
            Assert.Equal(PayType.ThreeDayTime, gifts.GetCurTimeLimitType());
            Assert.InRange(gifts.GetTimeLimitGiftSpinTime(PayType.ThreeDayTime), TimeSpan.FromHours(23), TimeSpan.FromDays(1));

            // Started a day and a minute ago: its one day is over and the next timed gift is offered.
            gifts.m_DicUserGift["ThreeDayTime"] = "0;" + _UnityUtil.GetLeftTimeDateStr(-86460);
            Assert.Equal(PayType.PayType_Timelimit_Sale1, gifts.GetCurTimeLimitType());
        }
    }
}
