using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Fishing.Tests.Prefab;

namespace Fishing.Tests
{
    // Each test builds the objects a screen looks up, as its prefab would, then fires its buttons.
    public class ScreenTests : IDisposable
    {
        readonly List<GameObject> m_views = new List<GameObject>();

        public ScreenTests()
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

        static ViewInner_GoodsItem Goods(GameObject root, string path)
        {
            Put<UISprite>(root, path + "/sprLevel");
            return Wire(Put<ViewInner_GoodsItem>(root, path));
        }

        static void Click(Component button)
        {
            UICamera.Notify(button.gameObject, "OnClick", null);
        }

        static void Frames(int n)
        {
            for (int i = 0; i < n; i++)
                Engine.RunFrame();
        }

        // The bag screen and its item panel showing the item, put in the bag.
        ViewInner_BagItemInfo BagItemInfo(FishingItem item)
        {
            UserInfo.Instance.AddItem_Enhance(item);
            View<UI_Bag>(out GameObject goBag);
            goBag.SetActive(true);

            ViewInner_BagItemInfo info = View<ViewInner_BagItemInfo>(out GameObject go);
            info.m_goRodOptionParent = Put<Transform>(go, "bg/Attr").gameObject;
            UIButton[] buttons = new UIButton[7];
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i] = Put<UIButton>(go, "bg/btn" + i);
                Put<UILabel>(go, "bg/btn" + i + "/text");
            }
            info.m_btnBuyMore = buttons[0]; info.m_btnSell = buttons[1]; info.m_btnBuyCash = buttons[2]; info.m_btnBuyGold = buttons[3];
            info.m_btnEquipIt = buttons[4]; info.m_btnEquipYet = buttons[5]; info.m_btnGoChest = buttons[6];
            go.SetActive(true);
            info.m_data = ShopItemData.Create(item.m_strItemID);
            info.m_data.UpdateMyItem(item);
            return info;
        }

        [Fact]
        public void BagItemPanelEquipsTheItem()
        {
            FishingItem rod = new FishingItem { m_strItemID = "Rod_02", m_iCount = 1, m_strAttr = string.Empty };
            ViewInner_BagItemInfo info = BagItemInfo(rod);
            info.m_btnEquipIt.gameObject.SetActive(true);
            Click(info.m_btnEquipIt);

            Assert.Equal(rod.m_nItemUID, UserInfo.Data.m_equipment.m_nRodUID);
        }

        [Fact]
        public void BagItemPanelSellsTheItem()
        {
            FishingItem rod = new FishingItem { m_strItemID = "Rod_02", m_iCount = 1, m_strAttr = string.Empty };
            ViewInner_BagItemInfo info = BagItemInfo(rod);
            int iGold = UserInfo.Data.m_iGold;
            info.m_btnSell.gameObject.SetActive(true);
            Click(info.m_btnSell);

            Assert.Equal(iGold + BaseGameData.GetItemRod("Rod_02").m_iSellGold, UserInfo.Data.m_iGold);
            Assert.Null(UserInfo.Instance.GetItem(rod.m_nItemUID));
        }

        [Fact]
        public void ShopBuyPopupBuysWithGold()
        {
            View<UI_Bag>(out GameObject goBag);
            goBag.SetActive(true);
            ViewTiny_ShopBuy buy = Wire(View<ViewTiny_ShopBuy>(out GameObject go));
            Goods(go, "GoodsItem");
            go.SetActive(true);
            ItemLineData line = BaseGameData.GetItemLine("FishLine_02");
            UserInfo.Data.m_iGold = 1000;

            EventManager.Notify(UIEVENT.OnBagDetailEvent.ToString(), new object[] { UI_Bag.BagDetailEvent.BuyMore, ShopItemData.Create(line.m_strID) });
            Click(buy.m_btnBuyGold);

            Assert.Equal(string.Format("{0:n0}", line.m_iBuyGold), buy.m_lblGoldPrice.text);
            Assert.Equal(1000 - line.m_iBuyGold, UserInfo.Data.m_iGold);
            Assert.Equal(line.m_iCount, UserInfo.Instance.FindItem(line.m_strID).m_iCount);
        }

        [Fact]
        public void TreasureChestPullsOnceForAKey()
        {
            QuestInfo.Instance.Load();
            View<ViewGrayBg>(out GameObject gray);
            gray.SetActive(true);
            ViewTiny_ItemDetail detail = Wire(View<ViewTiny_ItemDetail>(out GameObject goDetail));
            detail.m_prefabItemInfo.m_lblModeArr2 = new UILabel[6];
            Wire(detail.m_prefabItemInfo);
            Goods(detail.m_prefabItemInfo.gameObject, "GoodsItem");
            Put<UIButton>(detail.m_prefabItemInfo.gameObject, "btnClose");
            Put<UILabel>(detail.m_prefabItemInfo.gameObject, "textTitle");
            goDetail.SetActive(true);
            ViewTiny_TreasureChest chest = Wire(View<ViewTiny_TreasureChest>(out GameObject go));
            Put<UILabel>(go, "Top/lblBoxTitle");
            Put<UIPanel>(go, "ClipPanel");
            foreach (GameObject box in chest.m_arrGoBoxModel)
                box.AddComponent<Animation>();
            foreach (GameObject box in chest.m_arrGoBoxBtn)
                box.AddComponent<UIEventListener>();
            Put<UISprite>(chest.m_goKeyBtnType_NotKing, "bg");
            Put<UILabel>(chest.m_goBaseItem, "lblItemName");
            Put<UILabel>(Goods(chest.m_goBaseItem, "IconParent/GoodsItem").gameObject, "lblNum");
            go.SetActive(true);

            UICamera.Notify(chest.m_arrGoBoxBtn[(int)ChestType.Copper], "OnClick", null);
            Frames(30);
            UserInfo.Data.m_iBoxKey_Copper = 1;
            Click(chest.m_btnLucky);

            Assert.Equal(0, UserInfo.Data.m_iBoxKey_Copper);
            Assert.Equal("X0", chest.m_arrLblKeyCount[2].text);
            Assert.True(UserInfo.Instance.FindItem("Stosh_02") != null ^ UserInfo.Data.m_iGold > 0);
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
}
