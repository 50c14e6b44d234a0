/*
 * Every test seeds the player's data directly on UserInfo and taps through the screens with
 * Scenes.Tap and Scenes.Wait. It then checks UserInfo and the shown labels against BaseGameData's
 * tables. TapBar and TapRow carry the shared path from the bottom bar into a bag or shop tab and a
 * row's item popup. The shop is read through UI_Bag.Instance just as the bag is, so one helper
 * serves both.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    // The bag, shop, chest, quest and achievement screens in a started game, opened through their loaders and tapped as
    // a player would.
    public class ScreenTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test and disposes it afterwards, so
        /// every test starts its own Game with its own folder.
        /// </summary>
        readonly Game m_game = new Game();

        public void Dispose() => m_game.Dispose();

        // A button of the main screen's bottom bar, tapped.
        static void TapBar(Func<View_BarBottom, UIButton> button)
        {
            // The selector is given the bar's single instance, so callers name only the button
            // field.
            Scenes.Tap(button(View_BarBottom.Instance).gameObject);
        }

        // The bag or the shop opened from the bottom bar, on the tab, with the row tapped: the row's item popup.
        static ViewInner_BagItemInfo TapRow(Func<View_BarBottom, UIButton> button, BagViewItemType eTab, int iRow)
        {
            TapBar(button);
            // The enum value is used as the index into the tab buttons, so the enum order must
            // match the array order.
            Scenes.Tap(UI_Bag.Instance.m_arrBtnTab[(int)eTab].gameObject);
            // iRow is the zero-based child index in the grid's own order.
            Scenes.Tap(UI_Bag.Instance.m_grid.GetChild(iRow).gameObject);
            // The half-second wait lets the popup open before its instance is read.
            Scenes.Wait(0.5f);
            return ViewInner_BagItemInfo.Instance;
        }

        [Fact]
        public void BagRowEquipsTheItem()
        {
            FishingItem rod = new FishingItem { m_strItemID = "Rod_02", m_iCount = 1, m_strAttr = string.Empty };
            UserInfo.Instance.AddItem_Enhance(rod);
            // Row 1 of the Rod tab is where the test expects the added Rod_02.
            Scenes.Tap(TapRow(bar => bar.m_btnBag, BagViewItemType.Rod, 1).m_btnEquipIt.gameObject);

            // The rod's UID is read after AddItem_Enhance, and the equip must record that same UID
            // as the equipped rod.
            Assert.Equal(rod.m_nItemUID, UserInfo.Data.m_equipment.m_nRodUID);
        }

        [Fact]
        public void BagRowSellsTheItem()
        {
            FishingItem rod = new FishingItem { m_strItemID = "Rod_02", m_iCount = 1, m_strAttr = string.Empty };
            UserInfo.Instance.AddItem_Enhance(rod);
            int iGold = UserInfo.Data.m_iGold;
            Scenes.Tap(TapRow(bar => bar.m_btnBag, BagViewItemType.Rod, 1).m_btnSell.gameObject);

            // The gold must rise by exactly the rod table's sell price.
            Assert.Equal(iGold + BaseGameData.GetItemRod("Rod_02").m_iSellGold, UserInfo.Data.m_iGold);
            // Removal is checked by UID, so the player must no longer hold this item at all.
            Assert.Null(UserInfo.Instance.GetItem(rod.m_nItemUID));
            // The sold row is hidden rather than just left with stale data.
            Assert.False(UI_Bag.Instance.m_grid.GetChild(1).gameObject.activeSelf);
        }

        // The item panel copied into the popup answers for the item shown, not for its template, which stays hidden,
        // and shows the upgraded values at once.
        [Fact]
        public void BagRowUpgradesTheItemForGold()
        {
            FishingItem rod = new FishingItem { m_strItemID = "Rod_02", m_iCount = 1, m_strAttr = string.Empty };
            UserInfo.Instance.AddItem_Enhance(rod);
            UserInfo.Data.m_iGold = 1000;
            ViewInner_BagItemInfo info = TapRow(bar => bar.m_btnBag, BagViewItemType.Rod, 1);
            // GetComponentsInChildren without an argument skips inactive objects, so the hidden
            // template is not counted. Assert.Single then proves there is one active panel and
            // returns it.
            ViewInner_ItemInfo panel = Assert.Single(info.GetComponentsInChildren<ViewInner_ItemInfo>());
            Scenes.Tap(panel.m_btnRodUpgrade.gameObject);
            Scenes.Tap(PreStart.Instance.UIRoot.GetComponentInChildren<ViewTiny_ShopBuy>().m_btnBuyGold.gameObject);

            Assert.Equal(1, UserInfo.Instance.GetItem(rod.m_nItemUID).m_iUpgrade);
            Assert.Equal(1000 - BaseGameData.GetItemRod("Rod_02").m_iUpgradeGoldPrice, UserInfo.Data.m_iGold);
            // Label 1 must show the level-1 value straight after the purchase, with no reopening
            // of the popup.
            Assert.Equal(GameData.GetRodAttr1("Rod_02", 1), panel.m_lblModeArr1[1].text);
        }

        [Fact]
        public void EquippedDrinkIsUnequippedByItsButton()
        {
            FishingItem drink = new FishingItem { m_strItemID = "Drink_01", m_iCount = 1, m_strAttr = string.Empty };
            UserInfo.Instance.AddItem_Enhance(drink);
            // The drink is equipped first, so the row's EquipIt button has to act as an unequip.
            UserInfo.Instance.Equip(drink.m_nItemUID);
            Scenes.Tap(TapRow(bar => bar.m_btnBag, BagViewItemType.Etc, 0).m_btnEquipIt.gameObject);

            Assert.False(UserInfo.Instance.IsEquip(drink.m_nItemUID));
        }

        // A rod's option reset is refused without a ticket; with one, it spends it and the panel shows the new options.
        [Fact]
        public void RodOptionResetSpendsATicket()
        {
            FishingItem rod = new FishingItem { m_strItemID = "Rod_02", m_iCount = 1, m_strAttr = "D_0.5" };
            UserInfo.Instance.AddItem_Enhance(rod);
            ViewInner_BagItemInfo info = TapRow(bar => bar.m_btnBag, BagViewItemType.Rod, 1);
            Scenes.Tap(info.m_btnResetOption.gameObject);
            // The option string is unchanged, so the refusal consumed nothing.
            Assert.Equal("D_0.5", rod.m_strAttr);
            // The refusal is read from the common popup that InstantiateIt returns.
            Assert.Equal(LocalizationFish.Get("_Shop_NoResetTicket"), ViewTiny_Common.InstantiateIt().m_lblContent.text);

            UserInfo.Instance.AddItem_Enhance(new FishingItem { m_strItemID = CommonValue.RESET_RODOPTION_ID, m_iCount = 1, m_strAttr = string.Empty });
            Scenes.Tap(info.m_btnResetOption.gameObject);
            Assert.NotEqual("D_0.5", rod.m_strAttr);
            // With a count of 1, spending the only ticket removes the item, so FindItem returns
            // null.
            Assert.Null(UserInfo.Instance.FindItem(CommonValue.RESET_RODOPTION_ID));
            // Label 0 must show the first option parsed from the new string, which proves the
            // panel refreshed.
            Assert.Equal(GameData.LocalizationRodOptionNameValue(GameData.ParsingRodOption(rod.m_strAttr)[0], false), info.m_lblRodOptionArr[0].text);
        }

        [Fact]
        public void ShopRowBuysWithGold()
        {
            UserInfo.Data.m_iGold = 1000;
            ViewInner_BagItemInfo info = TapRow(bar => bar.m_btnShop, BagViewItemType.Etc, 0);
            Scenes.Tap(info.m_btnBuyGold.gameObject);

            // Row 0 of the shop's Etc tab is expected to be Drink_01.
            Assert.Equal("Drink_01", info.m_data.m_strItemID);
            Assert.Equal(1000 - BaseGameData.GetItemEtc("Drink_01").m_iBuyGold, UserInfo.Data.m_iGold);
            // A count of 1 also shows the fresh player held no Drink_01 before the purchase.
            Assert.Equal(1, UserInfo.Instance.FindItem("Drink_01").m_iCount);
        }

        // The equip lesson goes on by the player's taps: the shop opened, a row picked and bought with gold, the item
        // equipped in the bag and the bag closed; it is saved and the dragging lesson is next.
        [Fact]
        public void EquipLessonGoesOnByTheShopAndBagTaps()
        {
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonEquip;
            UserInfo.Data.m_iGold = 1000;
            // The whole purchase happens while the lesson is LessonEquip; the lesson only moves on
            // after the bag is closed in the last step.
            Scenes.Tap(TapRow(bar => bar.m_btnShop, BagViewItemType.Etc, 0).m_btnBuyGold.gameObject);
            Scenes.Tap(UI_Bag.Instance.m_btnClose.gameObject);
            Scenes.Tap(TapRow(bar => bar.m_btnBag, BagViewItemType.Etc, 0).m_btnEquipIt.gameObject);
            Scenes.Tap(UI_Bag.Instance.m_btnClose.gameObject);

            Assert.Equal(UserInfo.LessonInGame.LessonDragging, UserInfo.eCurrLesson_InGame);
            // IsInGameLessonFirst being false shows the equip lesson is recorded as done, not only
            // skipped for this run.
            Assert.False(UserInfo.Instance.IsInGameLessonFirst(UserInfo.LessonInGame.LessonEquip));
        }

        [Fact]
        public void ShopBuyPopupBuysWithGold()
        {
            ItemLineData line = BaseGameData.GetItemLine("FishLine_02");
            UserInfo.Instance.AddItem_Enhance(new FishingItem { m_strItemID = line.m_strID, m_iCount = 1, m_strAttr = string.Empty });
            UserInfo.Data.m_iGold = 1000;
            // Row 1 of the Line tab is where the test expects FishLine_02, and BuyMore opens the
            // buy popup for that line.
            Scenes.Tap(TapRow(bar => bar.m_btnBag, BagViewItemType.Line, 1).m_btnBuyMore.gameObject);
            // The popup the loader returns is cast to ViewTiny_ShopBuy to reach its buttons and
            // labels.
            ViewTiny_ShopBuy buy = (ViewTiny_ShopBuy)IView_Tiny.InstantiateIt("ViewTiny_ShopBuy");
            Scenes.Tap(buy.m_btnBuyGold.gameObject);

            // The "n0" format groups thousands under the current culture, for example 1200 shows
            // as "1,200" in an English culture.
            Assert.Equal(string.Format("{0:n0}", line.m_iBuyGold), buy.m_lblGoldPrice.text);
            Assert.Equal(1000 - line.m_iBuyGold, UserInfo.Data.m_iGold);
            // The count rises by the table's pack size, for example a pack of 100 on top of the
            // seeded 1 gives 101.
            Assert.Equal(1 + line.m_iCount, UserInfo.Instance.FindItem(line.m_strID).m_iCount);
        }

        [Fact]
        public void TreasureChestPullSpendsAKeyAndShowsItsModel()
        {
            TapBar(bar => bar.m_btnChest);
            ViewTiny_TreasureChest chest = ViewTiny_TreasureChest.Instance;
            // The two-second wait gives the first visit's intro time to appear before it is looked
            // up.
            Scenes.Wait(2f);
            // The first visit's intro page: its speaker's text beside it.
            ViewTiny_Dialog intro = PreStart.Instance.UIRoot.GetComponentInChildren<ViewTiny_Dialog>();
            Assert.Equal(LocalizationFish.Get("_Intro_TreasureChest01"), intro.m_lblCenterContent_LargerNPC.text);
            // It goes on a tap on its background, and comes once.
            Assert.True(intro.m_sprBlackBg.gameObject.activeInHierarchy);
            Scenes.Tap(intro.m_sprBlackBg.gameObject);
            Scenes.Wait(0.5f);
            Assert.False(intro.gameObject.activeSelf);
            Scenes.Tap(chest.m_btnBack.gameObject);
            Scenes.Wait(1f);
            TapBar(bar => bar.m_btnChest);
            Scenes.Wait(1f);
            Assert.False(intro.gameObject.activeSelf);
            Scenes.Tap(chest.m_arrGoBoxBtn[(int)ChestType.Copper]);
            Scenes.Wait(1f);
            // The key is set only after the Copper box is shown, so the pull finds exactly one
            // key.
            UserInfo.Data.m_iBoxKey_Copper = 1;
            Scenes.Tap(chest.m_btnLucky.gameObject);
            Scenes.Wait(1f);

            Assert.Equal(0, UserInfo.Data.m_iBoxKey_Copper);
            // Label 2 of the key counts is the one the test reads for the Copper key.
            Assert.Equal("X0", chest.m_arrLblKeyCount[2].text);
            // The XOR passes only when exactly one holds: stones were received, or the player has
            // gold.
            Assert.True(UserInfo.Instance.FindItem("Stosh_02") != null ^ UserInfo.Data.m_iGold > 0);
            // The key model under Bottom is shown while the prize is open.
            Assert.True(chest.transform.Find("Bottom/Key_01_01_01").gameObject.activeSelf);
            Scenes.Tap(ViewTiny_ItemDetail.Instance.m_ensure.gameObject);
            Scenes.Wait(0.5f);
            // Find returns null once confirming the prize destroys the model.
            Assert.Null(chest.transform.Find("Bottom/Key_01_01_01"));
        }

        // After the King chest, the Copper chest lists only its own prizes, its gold by name, each with its row's count range.
        [Fact]
        public void ChestListsOnlyItsOwnPrizes()
        {
            TapBar(bar => bar.m_btnChest);
            ViewTiny_TreasureChest chest = ViewTiny_TreasureChest.Instance;
            Scenes.Wait(1f);
            Scenes.Tap(chest.m_arrGoBoxBtn[(int)ChestType.Copper]);
            Scenes.Wait(1f);

            // Assert.Equal compares the sequences in order, so the names must appear in this grid
            // order.
            Assert.Equal(new[] { LocalizationFish.Get("Stosh_02"), LocalizationFish.Get("Shit_01") },
                chest.m_grid.GetComponentsInChildren<UILabel>().Where(l => l.name == "lblItemName").Select(l => l.text));
            // The count labels are read in the same order, which pairs "5~10" with the stones and
            // "100~500" with the second prize.
            Assert.Equal(new[] { "5~10", "100~500" },
                chest.m_grid.GetComponentsInChildren<UILabel>().Where(l => l.name == "lblNum").Select(l => l.text));
        }

        // The world map's scene bag, one-cent and time-limited chests offer their packs under their own titles.
        [Fact]
        public void WorldMapGiftChestsShowTheirTitles()
        {
            UISceneManager.Instance.ChangeScene(SCENEType.UI_WorldMap);
            Scenes.Frame();
            UI_WorldMap map = UI_WorldMap.Instance;
            Scenes.Tap(map.m_btnSceneBag1.gameObject);
            // The same ViewTiny_FirstChest instance is reused, so each tap must replace the title
            // shown before.
            Assert.Equal(LocalizationFish.Get("GiftScene1"), ViewTiny_FirstChest.Instance.m_lblTitle.text);
            Scenes.Tap(map.m_goAnchorEvent.transform.Find("Event_yifenChest/reParent/tmSprParent").gameObject);
            Assert.Equal(LocalizationFish.Get("GiftFirstgift"), ViewTiny_FirstChest.Instance.m_lblTitle.text);
            Scenes.Tap(map.m_goAnchorEvent.transform.Find("Event_TimeChest/reParent/tmSprParent").gameObject);
            Assert.Equal(LocalizationFish.Get("GiftLimitTime_Boosters"), ViewTiny_FirstChest.Instance.m_lblTitle.text);
        }

        [Fact]
        public void DailyQuestRowClaimsAFinishedQuestOnce()
        {
            QuestInfo.Instance.GetQuestList_Daily().Find(q => q.m_data.m_strID == "Daily_03").m_param.m_strParam = "1";
            UserInfo.CheckQuestCompleteAndShow();
            int iGold = UserInfo.Data.m_iGold;
            TapBar(bar => bar.m_btnQuest);
            foreach (ViewItem_DailyQuest row in ViewTiny_Quest.Instance.m_gridByDailyQuest.GetComponentsInChildren<ViewItem_DailyQuest>())
                if (row.GetItemQuestId() == "Daily_03")
                {
                    Scenes.Tap(row.m_btnBlue.gameObject);
                    // The second tap on the same claim button must pay nothing more.
                    Scenes.Tap(row.m_btnBlue.gameObject);
                }

            Assert.Equal(iGold + 40, UserInfo.Data.m_iGold);
            Assert.Equal(1, UserInfo.Data.m_iBoxKey_Copper);
        }

        // A main quest found finished at a purchase pays its reward once.
        [Fact]
        public void FinishedMainQuestIsPaidOnceAtAPurchase()
        {
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonEnd;
            // A param of "1" marks the quest finished, which the purchase then detects.
            QuestInfo.Instance.GetQuest_ByID("Quest_11_01").m_param.m_strParam = "1";
            UserInfo.Data.m_iGold = 1000;
            // A player who holds no Stosh_01 counts as holding 0.
            int iExp = UserInfo.Data.m_iExp, iStone = UserInfo.Instance.FindItem("Stosh_01")?.m_iCount ?? 0;
            for (int i = 0; i < 2; i++)
                Scenes.Tap(TapRow(bar => bar.m_btnShop, BagViewItemType.Etc, 0).m_btnBuyGold.gameObject);

            // Gold is two prices less plus one reward of 50; for example, with a price of 100 it
            // goes 1000 → 850.
            Assert.Equal(1000 - 2 * BaseGameData.GetItemEtc("Drink_01").m_iBuyGold + 50, UserInfo.Data.m_iGold);
            Assert.Equal(iExp + 20, UserInfo.Data.m_iExp);
            Assert.Equal(iStone + 5, UserInfo.Instance.FindItem("Stosh_01").m_iCount);
        }

        // The gold achievement, reached by 1000 gold held, pays its reward.
        [Fact]
        public void AchievementRowClaimsItsReward()
        {
            UserInfo.Data.m_iGold = 1000;
            Scenes.Tap(View_MenuMain.Instance.m_btnAchievement.gameObject);
            Scenes.Wait(0.5f);
            Scenes.Tap(UI_Achievement.Instance.m_grid.GetChild(0).GetComponent<UI_AchievementItem>().m_IconBtn.gameObject);

            // Gold is the 1000 held plus the achievement's 100.
            Assert.Equal(1100, UserInfo.Data.m_iGold);
            Assert.Contains(UserInfo.Data.m_listAchievementComplete, kv => kv.m_strID == "Achieve_01");
        }

        [Fact]
        public void ScreenButtonPlaysItsClickSound()
        {
            // Effect sounds on, as a new player has them (other tests' games turn them off).
            OptionInfo.ChangeVolumeSFXState(true);
            TapBar(bar => bar.m_btnChest);

            // lastOneShot holds the clip of the most recent one-shot played on the sound manager's
            // AudioSource.
            Assert.Equal("together_button01", SoundManager.Instance.GetComponent<AudioSource>().lastOneShot.name);
        }
    }
}
