/*
 * Sends shop, catch and fish-book requests to PhantomOfService and checks the player's cash, gold,
 * exp, level, items and records afterwards. Each test gets a fresh Game from the field, disposed
 * when the test ends. Some tests read a callback's result right after SendRequest or RequestFish
 * returns, relying on the callback having run by then.
 */
using System;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    public class ServiceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with its own Game.
        /// </summary>
        readonly Game m_game = new Game();

        public void Dispose() => m_game.Dispose();

        // As the shop screen sends it: the cash price, the item and its count.
        [Theory]
        [InlineData(10, true)]
        [InlineData(0, false)]
        public void BuyingAnItemForCash(int iCash, bool bEnough)
        {
            // Cash is set directly: 10 is enough for the drink and 0 is not.
            UserInfo.Data.m_iCash = iCash;
            ShopItemData data = ShopItemData.Create("Drink_01");
            FishingReqBuyCashItem req = new FishingReqBuyCashItem { m_iCashPrice = data.m_iCashPrice, m_strAction = "BUY_ITEM", m_strItemID = data.m_strItemID, m_iItemCount = data.m_iBuyCount };
            FishingResBuyCashItem res = null;

            // res is read straight after, so the callback has to have run before SendRequest
            // returns.
            PhantomOfService.Instance.SendRequest(req, r => res = r);

            Assert.Equal(bEnough, !res.IsReturnFail);
            // A refusal for too little cash comes back with return code -2.
            Assert.Equal(!bEnough, res.IsReturn(-2));
            // The charge checked is the item table's buy-cash price; on refusal cash stays at 0.
            Assert.Equal(bEnough ? iCash - BaseGameData.GetItemEtc("Drink_01").m_iBuyCash : iCash, UserInfo.Data.m_iCash);
            FishingItem item = UserInfo.Instance.FindItem("Drink_01");
            // A refused buy leaves the item absent or at count 0.
            Assert.Equal(bEnough ? data.m_iBuyCount : 0, item == null ? 0 : item.m_iCount);
        }

        [Fact]
        public void ACatchIsPaidFromTheFishTable()
        {
            MapInfo.m_strMapID = "BattleFront_11";
            EquipInfo.ResetAbility();
            FishingResFish fish = null;
            // One exp short of level 2, with the top bar up as in the game.
            int iExp = UserInfo.Data.m_iExp = BaseGameData.GetMaxExp(1) - 1, iGold0 = UserInfo.Data.m_iGold;
            View_BarTop.Instance.In();
            Scenes.Frame(1f);

            Singleton<MsgManager>.Instance.RequestFish(r => fish = r);
            Singleton<MsgManager>.Instance.AddExp(fish.m_iRewardExp);
            Singleton<MsgManager>.Instance.AddGold(DataEyeSDK.FishingSuccSellFish, fish.m_iRewardGold);
            // The reward callback fails the test if the service refuses the reward.
            PhantomOfService.Instance.SendRequest(new FishingReqFishReward { m_strFishID = fish.m_strFishID, m_fFishLength = fish.m_fFishLength }, r => Assert.False(r.IsReturnFail));

            for (int i = 0; i < 5; i++)
                Scenes.Frame(1f);

            // Table gold times grade + 1, rounded: e.g. table gold 2.4 at grade 1 gives 4.8,
            // rounded to 5.
            int iGold = Mathf.RoundToInt(BaseGameData.GetFish(fish.m_strFishID).m_fGold * (fish.m_iFishGrade + 1));
            Assert.Same(fish, UserInfo.LastFishRes);
            Assert.Equal(iGold0 + iGold, UserInfo.Data.m_iGold);
            // The exp gained is asserted to equal that gold amount, and it lifts the player past
            // level 1's maximum to level 2.
            Assert.Equal(iExp + iGold, UserInfo.Data.m_iExp);
            Assert.Equal(2, UserInfo.Data.m_iLevel);
            // The caught length becomes the player's best for that fish.
            Assert.Equal(fish.m_fFishLength, UserInfo.Instance.GetMyBestFish(fish.m_strFishID));
        }

        [Fact]
        public void AFishBookRewardIsPaidOnce()
        {
            FishingReqFishBookReward req = new FishingReqFishBookReward { m_strFishbookID = "FishBook_01", m_iRewardGrade = 1 };
            string strItemID;
            int iCount;
            FishBookInfo.Instance.GetRewardItemInfo("FishBook_01", 1, out strItemID, out iCount);
            Assert.True(BaseGameData.IsGold(strItemID));

            // The first claim pays gold equal to the reward count; the second, for the same grade,
            // is refused.
            PhantomOfService.Instance.SendRequest(req, res => Assert.Equal(iCount, res.m_iAddGold));
            PhantomOfService.Instance.SendRequest(req, res => Assert.True(res.IsReturnFail));

            // Gold ends at exactly the reward, so one payment arrived and the player started with
            // no gold.
            Assert.Equal(iCount, UserInfo.Data.m_iGold);
        }

        // Each claim asks for the grade after the one the fish book holds, as the book's screen does.
        [Fact]
        public void AFishBooksThirdClaimInARunIsPaid()
        {
            for (int i = 1; i <= 3; i++)
            {
                // The next grade moves on after each paid claim, so the loop asks for three grades
                // in turn.
                FishingReqFishBookReward req = new FishingReqFishBookReward { m_strFishbookID = "FishBook_01", m_iRewardGrade = FishBookInfo.Instance.GetRewardNextGrade("FishBook_01") };
                PhantomOfService.Instance.SendRequest(req, res => Assert.False(res.IsReturnFail));
            }

            FishBookInfo.Instance.GetRewardItemInfo("FishBook_01", 3, out string strItemID, out int iCount);
            // The third grade's reward is an item, found in the inventory at the reward count.
            Assert.Equal(iCount, UserInfo.Instance.FindItem(strItemID).m_iCount);
        }
    }
}
