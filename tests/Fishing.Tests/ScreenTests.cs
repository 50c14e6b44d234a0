using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Fishing.Tests.Prefab;

namespace Fishing.Tests
{
    // Each test builds the objects a screen looks up, as its prefab would, then fires its buttons (the world map's
    // test moves to the world map's tests).
    public class HandBuiltScreenTests : IDisposable
    {
        readonly List<GameObject> m_views = new List<GameObject>();

        public HandBuiltScreenTests()
        {
            LoadTablesAndPlayer("screen");
            if (PreStart.Instance == null)
                new GameObject("preStart").AddComponent<PreStart>();
        }

        public void Dispose()
        {
            foreach (GameObject go in m_views)
                UnityEngine.Object.DestroyImmediate(go);
            EndScene();
        }

        // An inactive view object, so its Awake runs only once the test has wired it.
        T View<T>(out GameObject go) where T : Component
        {
            go = new GameObject(typeof(T).Name);
            m_views.Add(go);
            go.SetActive(false);
            return go.AddComponent<T>();
        }

        static void Click(Component button)
        {
            UICamera.Notify(button.gameObject, "OnClick", null);
        }

        [Fact]
        public void WorldMapRefusesAMapAboveThePlayersLevel()
        {
            FishBookInfo.Instance.Init();
            // The gift chests shown on the map are prefabs, not here: the gifts are taken as bought.
            foreach (PayType gift in new[] { PayType.OneCentGift, PayType.ThreeDayTime, PayType.PayType_Timelimit_Sale1, PayType.PayType_Timelimit_Sale2, PayType.PayType_Timelimit_Sale3, PayType.PayType_Timelimit_Sale4, PayType.OnceTime })
                UserInfo.GiftData.SetGiftBuy(gift);
            View<UI_Main>(out GameObject main);
            main.SetActive(true);
            View_BarTop bar = Wire(View<View_BarTop>(out GameObject goBar));
            Put<Transform>(goBar, "topBar/topBar");
            Put<UISprite>(bar.m_btnBackOrPause.gameObject, "sprite");
            goBar.SetActive(true);
            UI_WorldMap map = View<UI_WorldMap>(out GameObject go);
            map.m_mapList = new List<UISprite>();
            map.m_stageArr = new GameObject[6];
            for (int i = 0; i < 6; i++)
            {
                if (i % 3 == 0)
                    map.m_mapList.Add(Put<UISprite>(go, "m_gridByMap/page" + i / 3));
                map.m_stageArr[i] = Put<Transform>(map.m_mapList[i / 3].gameObject, "stage0" + (i % 3 + 1)).gameObject;
            }
            Wire(map);
            Wire(map.m_viewWorldMapInfo);
            Put<UILabel>(map.m_viewWorldMapInfo.gameObject, "LoadOver/lblTitle");
            Put<UITexture>(map.m_viewWorldMapInfo.gameObject, "LoadOver/sprTitle");
            Put<Transform>(go, "Container");
            go.SetActive(true);

            UISceneManager.Instance.ChangeScene(SCENEType.UI_WorldMap);
            // Popups left open by other tests would hold the spot's popup back.
            ((System.Collections.IList)typeof(TinyPanelMgr).GetField("s_list", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            UICamera.Notify(map.m_stageArr[1], "OnClick", null);
            Click(map.m_viewWorldMapInfo.m_btnEnter);

            Assert.Equal("BattleFront_12", WhiteCat.MapInfo.currentMap.m_strID);
            Assert.False(map.m_viewWorldMapInfo.m_btnEnter.isEnabled);
            Assert.False(UISceneManager.IsInGame);
        }
    }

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
