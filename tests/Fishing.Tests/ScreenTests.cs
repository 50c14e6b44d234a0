using System;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    // The bag, shop and chest screens in a started game, opened through their loaders and tapped as a player would.
    public class ScreenTests : IDisposable
    {
        readonly Game m_game = new Game();

        public void Dispose() => m_game.Dispose();

        // A button of the bottom bar, shown as the main screen shows it, tapped.
        static void TapBar(Func<View_BarBottom, UIButton> button)
        {
            View_BarBottom.Instance.In();
            Scenes.Tap(button(View_BarBottom.Instance).gameObject);
        }

        // The bag opened from the bottom bar, showing the item's panel as it shows a row's.
        static ViewInner_BagItemInfo BagItemPanel(FishingItem item)
        {
            UserInfo.Instance.AddItem_Enhance(item);
            TapBar(bar => bar.m_btnBag);
            ViewInner_BagItemInfo info = ViewInner_BagItemInfo.Instance;
            info.m_data = ShopItemData.Create(item.m_strItemID);
            info.m_data.UpdateMyItem(item);
            info.m_viewType = BagViewType.Bag;
            info._In();
            Scenes.Wait(0.5f);
            return info;
        }

        [Fact]
        public void BagItemPanelEquipsTheItem()
        {
            FishingItem rod = new FishingItem { m_strItemID = "Rod_02", m_iCount = 1, m_strAttr = string.Empty };
            Scenes.Tap(BagItemPanel(rod).m_btnEquipIt.gameObject);

            Assert.Equal(rod.m_nItemUID, UserInfo.Data.m_equipment.m_nRodUID);
        }

        [Fact]
        public void BagItemPanelSellsTheItem()
        {
            FishingItem rod = new FishingItem { m_strItemID = "Rod_02", m_iCount = 1, m_strAttr = string.Empty };
            ViewInner_BagItemInfo info = BagItemPanel(rod);
            int iGold = UserInfo.Data.m_iGold;
            Scenes.Tap(info.m_btnSell.gameObject);

            Assert.Equal(iGold + BaseGameData.GetItemRod("Rod_02").m_iSellGold, UserInfo.Data.m_iGold);
            Assert.Null(UserInfo.Instance.GetItem(rod.m_nItemUID));
        }

        [Fact]
        public void ShopBuyPopupBuysWithGold()
        {
            ItemLineData line = BaseGameData.GetItemLine("FishLine_02");
            FishingItem owned = new FishingItem { m_strItemID = line.m_strID, m_iCount = 1, m_strAttr = string.Empty };
            ViewInner_BagItemInfo info = BagItemPanel(owned);
            UserInfo.Data.m_iGold = 1000;
            Scenes.Tap(info.m_btnBuyMore.gameObject);
            ViewTiny_ShopBuy buy = (ViewTiny_ShopBuy)IView_Tiny.InstantiateIt("ViewTiny_ShopBuy");
            Scenes.Tap(buy.m_btnBuyGold.gameObject);

            Assert.Equal(string.Format("{0:n0}", line.m_iBuyGold), buy.m_lblGoldPrice.text);
            Assert.Equal(1000 - line.m_iBuyGold, UserInfo.Data.m_iGold);
            Assert.Equal(1 + line.m_iCount, UserInfo.Instance.FindItem(line.m_strID).m_iCount);
        }

        [Fact]
        public void TreasureChestPullsOnceForAKey()
        {
            TapBar(bar => bar.m_btnChest);
            ViewTiny_TreasureChest chest = ViewTiny_TreasureChest.Instance;
            Scenes.Wait(1f);
            Scenes.Tap(chest.m_arrGoBoxBtn[(int)ChestType.Copper]);
            Scenes.Wait(1f);
            UserInfo.Data.m_iBoxKey_Copper = 1;
            Scenes.Tap(chest.m_btnLucky.gameObject);

            Assert.Equal(0, UserInfo.Data.m_iBoxKey_Copper);
            Assert.Equal("X0", chest.m_arrLblKeyCount[2].text);
            Assert.True(UserInfo.Instance.FindItem("Stosh_02") != null ^ UserInfo.Data.m_iGold > 0);
        }
    }
}
