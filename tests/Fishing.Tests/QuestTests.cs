using System;
using System.Collections.Generic;
using Xunit;

namespace Fishing.Tests
{
    // Quests, achievements and the daily reset in a started game, their screens opened through their loaders and
    // tapped as a player would; the next run is the save read back as the start does it.
    public class QuestTests : IDisposable
    {
        readonly Game m_game = new Game();

        public void Dispose() => m_game.Dispose();

        // A daily quest done, as a catch leaves it, and the quests checked.
        static void FinishDaily(string strQuestID)
        {
            QuestInfo.Instance.GetQuestList_Daily().Find(q => q.m_data.m_strID == strQuestID).m_param.m_strParam = "1";
            UserInfo.CheckQuestCompleteAndShow();
        }

        // The quest screen opened from the bottom bar, and the row of the daily quest.
        static ViewItem_DailyQuest DailyRow(string strQuestID)
        {
            Scenes.Tap(View_BarBottom.Instance.m_btnQuest.gameObject);
            return Array.Find(ViewTiny_Quest.Instance.m_gridByDailyQuest.GetComponentsInChildren<ViewItem_DailyQuest>(), row => row.GetItemQuestId() == strQuestID);
        }

        static void NextRun()
        {
            UserInfo.SaveNow();
            UserInfo.Instance.Load();
            QuestInfo.Instance.Load();
        }

        [Fact]
        public void ClaimedDailyRowShowsItsClaimAlsoWhenReopened()
        {
            FinishDaily("Daily_03");
            ViewItem_DailyQuest row = DailyRow("Daily_03");
            Scenes.Tap(row.m_btnBlue.gameObject);
            Assert.False(row.m_btnBlue.gameObject.activeSelf);
            Scenes.Tap(ViewTiny_Quest.Instance.m_btnClose.gameObject);
            NextRun();
            row = DailyRow("Daily_03");

            Assert.Equal("[u]" + LocalizationFish.Get("_QuestRewarded") + "[/u]", row.m_lblRunning.text);
            Assert.False(row.m_btnBlue.gameObject.activeSelf);
            Assert.Empty(QuestInfo.Instance.GetQuestList_Complete());
        }

        // Once the saved next draw time has passed, the next run draws the dailies anew: the claimed one runs again
        // (its button opens the fish book), and done again it is paid again.
        [Fact]
        public void ANewDayDrawsTheDailiesAnew()
        {
            FinishDaily("Daily_03");
            Scenes.Tap(DailyRow("Daily_03").m_btnBlue.gameObject);
            Scenes.Tap(ViewTiny_Quest.Instance.m_btnClose.gameObject);
            UserInfo.LastDailyQuestDate = DateTime.Now.AddDays(-1);
            NextRun();

            Assert.True(UserInfo.LastDailyQuestDate > DateTime.Now);
            Assert.All(QuestInfo.Instance.GetQuestList_Daily(), q => Assert.False(UserInfo.IsDailyClaimed(q.m_param)));
            Scenes.Tap(DailyRow("Daily_03").m_btn.gameObject);
            Assert.True(UI_FishBook.Instance.gameObject.activeSelf);
            int iGold = UserInfo.Data.m_iGold;
            FinishDaily("Daily_03");
            Scenes.Tap(DailyRow("Daily_03").m_btnBlue.gameObject);
            Assert.Equal(iGold + 40, UserInfo.Data.m_iGold);
        }

        [Fact]
        public void DailyFinishedInOneRunIsPaidWhenClaimedInTheNext()
        {
            FinishDaily("Daily_03");
            NextRun();
            int iGold = UserInfo.Data.m_iGold;
            Scenes.Tap(DailyRow("Daily_03").m_btnBlue.gameObject);

            Assert.Equal(iGold + 40, UserInfo.Data.m_iGold);
        }

        // A saved daily that the tables no longer hold (an older table's quest) is left out in the next run.
        [Fact]
        public void SavedDailyNoLongerInTheTablesIsLeftOutInTheNextRun()
        {
            QuestInfo.Instance.GetQuestList_Daily();
            UserInfo.Data.m_listQuestDailyParam[0].m_strQuestID = "Daily_Old";
            NextRun();

            Assert.False(QuestInfo.Instance.CheckQuest_BuyItem("Rod_02"));
            Assert.All(QuestInfo.Instance.GetQuestList_Daily(), q => Assert.NotNull(q.m_data));
            Assert.NotNull(DailyRow("Daily_03"));
        }

        // Upgrading the carbon rod counts for the daily upgrade quest, not for the running main quest to buy it.
        [Fact]
        public void UpgradeCountsForTheUpgradeQuestNotTheBuyQuest()
        {
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonEnd;
            QuestInfo.Instance.GetQuest_ByID("Quest_11_01").m_param.m_strParam = QuestInfo.CompleteParam;
            UserInfo.Instance.AddItem_Enhance(new FishingItem { m_strItemID = "Rod_02", m_iCount = 1, m_strAttr = string.Empty });
            UserInfo.Data.m_iGold = 1000;
            Scenes.Tap(View_BarBottom.Instance.m_btnBag.gameObject);
            Scenes.Tap(UI_Bag.Instance.m_arrBtnTab[(int)BagViewItemType.Rod].gameObject);
            Scenes.Tap(UI_Bag.Instance.m_grid.GetChild(1).gameObject);
            Scenes.Wait(0.5f);
            Scenes.Tap(ViewInner_BagItemInfo.Instance.m_goContainerViewInner.GetComponentInChildren<ViewInner_ItemInfo>().m_btnRodUpgrade.gameObject);
            Scenes.Tap(PreStart.Instance.UIRoot.GetComponentInChildren<ViewTiny_ShopBuy>().m_btnBuyGold.gameObject);

            Assert.Equal(1000 - BaseGameData.GetItemRod("Rod_02").m_iUpgradeGoldPrice, UserInfo.Data.m_iGold);
            Assert.Equal(string.Empty, QuestInfo.Instance.GetQuest_ByID("Quest_11_02").m_param.m_strParam);
            Assert.Contains(QuestInfo.Instance.GetQuestList_Complete(), q => q.m_data.m_strID == "Daily_02");
        }

        // The catch achievement, reached by three fish landed, is claimed once; the next run finds it claimed.
        [Fact]
        public void ClaimedAchievementStaysClaimedInTheNextRun()
        {
            Func<UI_AchievementItem> row = () => Array.Find(UI_Achievement.Instance.m_grid.GetComponentsInChildren<UI_AchievementItem>(), r => r.GetData().m_strID == "Achieve_02");
            UserInfo.PlayData.m_iAchieveLandingFishX10000 = 3;
            int iCash = UserInfo.Data.m_iCash;
            Scenes.Tap(View_MenuMain.Instance.m_btnAchievement.gameObject);
            Scenes.Tap(row().m_IconBtn.gameObject);
            Scenes.Tap(UI_Achievement.Instance.m_btnClose.gameObject);
            NextRun();
            Scenes.Tap(View_MenuMain.Instance.m_btnAchievement.gameObject);

            Assert.Equal(iCash + 5, UserInfo.Data.m_iCash);
            Assert.Equal("2_001", row().name);
            Assert.False(row().m_IconBtn.gameObject.activeSelf);
        }

        [Fact]
        public void MainQuestRowsCloseTheirUnderline()
        {
            Scenes.Tap(View_BarBottom.Instance.m_btnQuest.gameObject);
            Scenes.Tap(ViewTiny_Quest.Instance.m_gridByMainQuest.GetComponentInChildren<ViewItem_MapQuest>().m_btn.gameObject);
            List<ViewItem_MainQuest> rows = ViewTiny_MapQuest.Instance.m_listMainQuestItem;

            Assert.Equal("[u]" + LocalizationFish.Get("_QuestRunning") + "[/u]", rows[0].m_lblRunning.text);
            Assert.Equal("[u]" + LocalizationFish.Get("_QuestLock") + "[/u]", rows[1].m_lblRunning.text);

            // Reopened after the first quest is done, the open map shows its rows as they are now.
            Scenes.Tap(ViewTiny_Quest.Instance.m_btnClose.gameObject);
            QuestInfo.Instance.GetQuest_ByID("Quest_11_01").m_param.m_strParam = QuestInfo.CompleteParam;
            Scenes.Tap(View_BarBottom.Instance.m_btnQuest.gameObject);
            Assert.Equal("[u]" + LocalizationFish.Get("_QuestRunning") + "[/u]", ViewTiny_MapQuest.Instance.m_listMainQuestItem[1].m_lblRunning.text);
        }

        // The reset popup names the price of a new draw, the dailies' CompleteByCash (1 + 1 + 2 gems); its refresh is
        // refused without them, then draws the dailies anew and gives the reward it shows.
        [Fact]
        public void DailyResetRefreshIsRefusedWithoutGemsThenDrawsNewDailies()
        {
            FinishDaily("Daily_03");
            UserInfo.Data.m_iCash = 3;
            Scenes.Tap(View_MenuMain.Instance.m_btnDailyReset.gameObject);
            ViewTiny_DailyReset popup = ViewTiny_DailyReset.Instance;
            Assert.Equal(LocalizationFish.Get("_DailyQuestReset_Content", 4), popup.m_lblContent.text);
            Scenes.Tap(popup.m_btnRefresh.gameObject);
            ViewTiny_Common refused = PreStart.Instance.UIRoot.GetComponentInChildren<ViewTiny_Common>();
            Assert.Equal(LocalizationFish.Get("_NotEnoughJewel"), refused.m_lblContent.text);
            Scenes.Tap(refused.m_btnYes1.gameObject);
            Assert.NotEmpty(QuestInfo.Instance.GetQuestList_Complete());

            UserInfo.Data.m_iCash = 10;
            Scenes.Tap(popup.m_btnRefresh.gameObject);

            Assert.Equal(6, UserInfo.Data.m_iCash);
            Assert.Equal(1, UserInfo.Instance.FindItem(BaseGameData.GetQuestDaily_ResetData(1).m_strItemID).m_iCount);
            Assert.All(QuestInfo.Instance.GetQuestList_Daily(), q => Assert.Equal(string.Empty, q.m_param.m_strParam));
            Assert.Empty(QuestInfo.Instance.GetQuestList_Complete());
        }
    }
}
