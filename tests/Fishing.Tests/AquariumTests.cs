using System;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    // The player owns Aqua_01 (main, 5 places) and Aqua_02; two fish were caught into Aqua_01 and its
    // scene is up. The test builds the views the prefabs would give and drives AquaUIManager's handlers.
    public class AquariumTests : IDisposable
    {
        readonly AquaUIManager m_ui;
        static MsgManager Msg => Singleton<MsgManager>.Instance;

        public AquariumTests()
        {
            Prefab.LoadTablesAndPlayer("aqua");
            UserInfo.m_AquaData.m_listAquarium.Clear();
            UserInfo.Data.m_iGold = 100;
            UserInfo.Data.m_iCash = 50;
            Msg.Init();
            if (!DataEyeSDK.Instance)
                new GameObject("sdk").AddComponent<DataEyeSDK>();
            Msg.BuyAqua("Aqua_01", false, 0, null);
            Msg.BuyAqua("Aqua_02", false, 0, null);
            Catch("d1", 7);
            Catch("d2", 9);
            AquaCurData.m_strCurAquaID = "Aqua_01";
            var cam = new GameObject("cam", typeof(Camera)) { tag = "MainCamera" }.AddComponent<AquaRenderCamera>();
            new GameObject("scene").AddComponent<AquaSceneManager>().m_AquaRenderCamera = cam;
            Engine.RunFrame();

            GameObject go = new GameObject("ui");
            go.SetActive(false);
            m_ui = go.AddComponent<AquaUIManager>();
            GameObject inAqua = Node("UI_InAquarium", null);
            AquaCommon(inAqua);
            Node("btnClose", inAqua, typeof(UIToggle));
            Node("Grid", inAqua, typeof(UIGrid));
            GameObject item = Node("Item", inAqua, typeof(UIButton));
            Node("Name", item, typeof(UILabel));
            Node("Check", item);
            m_ui.m_UIInAqua = inAqua.AddComponent<UI_InAquarium>();
            m_ui.m_UIInAqua.Init("Aqua_01");
        }

        public void Dispose()
        {
            if (AquaSceneManager.Instance)
                AquaSceneManager.Instance.OnDestroy();
        }

        static void Catch(string strDate, int nGold)
        {
            Msg.RequesetPutAqua(Msg.GetPutAquaID(), new FishingAquaFish
            {
                m_strFishID = "Fish_01", m_strDate = strDate, m_iFishGold = nGold, m_iTotalGrowGold = 10, m_iTotalGrowTime = 30,
                m_bBoosterGold = true, m_strFishMoveDate = _UnityUtil.GetLeftTimeDateStr(0),
            });
        }

        static GameObject Node(string name, GameObject parent, params Type[] types)
        {
            var go = new GameObject(name);
            if (parent)
                go.transform.parent = parent.transform;
            foreach (Type t in types)
                go.AddComponent(t);
            return go;
        }

        static GameObject AquaCommon(GameObject parent)
        {
            GameObject go = Node("View_AquaCommon", parent);
            Node("Name", go, typeof(UILabel));
            Node("IconImg", go, typeof(UISprite));
            go.AddComponent<View_AquaCommon>();
            return go;
        }

        static void FishValue(string name, GameObject parent)
        {
            GameObject go = Node(name, parent);
            Node("IconCash", go);
            Node("IconGold", go);
            Node("Name", go, typeof(UILabel));
            go.AddComponent<View_FishValue>();
        }

        static void Click(GameObject view, string path) => UICamera.Notify(_TCommonFunc.FindChildInObject(view, path), "OnClick", null);

        void Call(string method, params object[] args) =>
            typeof(AquaUIManager).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_ui, args);

        static GameObject SaleDialog()
        {
            GameObject go = Node("View_SaleAquarium", null);
            Node("textTitle", go, typeof(UILabel));
            Node("textContent", go, typeof(UILabel));
            FishValue("GoldValue", go);
            FishValue("CashValue", go);
            Node("btnYes", go, typeof(UIButton));
            Node("btnClose", go, typeof(UIButton));
            go.AddComponent<UI_SaleAquarium>();
            return go;
        }

        static GameObject TankList()
        {
            GameObject list = Node("UI_Aquarium", null);
            Node("Grid", list, typeof(UIGrid));
            GameObject item = Node("Item", list);
            AquaCommon(item);
            foreach (string strBtn in new[] { "btnEnter", "btnMain", "btnSize", "btnBuy" })
                Node(strBtn, item, typeof(UIButton));
            Node("Main", item);
            list.AddComponent<UI_Aquarium>();
            return list;
        }

        static int ActiveItems(GameObject view) => Array.FindAll(view.GetComponentsInChildren<UIButton>(), b => b.name == "Item(Clone)").Length;

        [Fact]
        public void CaughtFishGoesToTheMainTankAndSwimsInItsScene()
        {
            Assert.Equal(new[] { "d1", "d2" }, UserInfo.m_AquaData.GetAquaData("Aqua_01").ConvertAll(f => f.m_strDate));
            Assert.Empty(UserInfo.m_AquaData.GetAquaData("Aqua_02"));
            Assert.NotNull(AquaSceneManager.Instance.m_InAquaProc.GetFishObject("d1"));
            Assert.NotNull(AquaSceneManager.Instance.m_InAquaProc.GetFishObject("d2"));
            Assert.Equal(2, ActiveItems(m_ui.m_UIInAqua.gameObject));
        }

        [Fact]
        public void SellingOneFishPaysItsValueAndRemovesIt()
        {
            GameObject dialog = SaleDialog();
            Call("OnSaleFish", 0);
            Click(dialog, "btnYes");

            Assert.Equal(107, UserInfo.Data.m_iGold);
            Assert.Equal("d2", Assert.Single(UserInfo.m_AquaData.GetAquaData("Aqua_01")).m_strDate);
            Assert.Null(AquaSceneManager.Instance.m_InAquaProc.GetFishObject("d1"));
            Assert.Equal(1, ActiveItems(m_ui.m_UIInAqua.gameObject));
        }

        [Fact]
        public void SellAllPaysTheSum()
        {
            GameObject dialog = SaleDialog();
            Call("OnSaleAll", false);
            Click(dialog, "btnYes");

            Assert.Equal(116, UserInfo.Data.m_iGold);
            Assert.Empty(UserInfo.m_AquaData.GetAquaData("Aqua_01"));
        }

        [Fact]
        public void MovingAFishPutsItInTheOtherTank()
        {
            GameObject dialog = Node("UI_MoveToOtherAqua", null);
            Node("Grid", dialog, typeof(UIGrid));
            AquaCommon(Node("Item", dialog, typeof(UIButton)));
            Node("btnClose", dialog, typeof(UIButton));
            dialog.AddComponent<UI_MoveToOtherAqua>();
            AquaCurData.m_nCurSel = 1;
            Call("OnMoveAqua", 1);
            Click(dialog, "Grid/Item(Clone)");

            Assert.Equal("d1", Assert.Single(UserInfo.m_AquaData.GetAquaData("Aqua_01")).m_strDate);
            Assert.Equal("d2", Assert.Single(UserInfo.m_AquaData.GetAquaData("Aqua_02")).m_strDate);
            Assert.Equal(1, ActiveItems(m_ui.m_UIInAqua.gameObject));
        }

        [Fact]
        public void BuyingATankAndEnlargingItTakeTheirPrice()
        {
            UserInfo.m_AquaData.m_listAquarium.Clear();
            BaseGameData.GetAquarium("Aqua_01").m_iGoldPrice = 30;
            GameObject list = TankList();
            list.GetComponent<UI_Aquarium>().In();

            Click(list, "Grid/Item(Clone)/btnBuy");
            Assert.Equal(70, UserInfo.Data.m_iGold);
            Assert.Equal("Aqua_01", Assert.Single(UserInfo.m_AquaData.m_listAquarium).m_strAquariumID);

            GameObject size = Node("View_AquaIncreaseSize", null);
            foreach (string strLabel in new[] { "textTitle", "textContent", "textSubContent" })
                Node(strLabel, size, typeof(UILabel));
            FishValue("View_FishValue", size);
            AquaCommon(size);
            Node("btnYes", size, typeof(UIButton));
            Node("btnClose", size, typeof(UIButton));
            size.AddComponent<View_AquaIncreaseSize>();
            Click(list, "Grid/Item(Clone)/btnSize");
            Click(size, "btnYes");

            Assert.Equal(30, UserInfo.Data.m_iCash);
            Assert.Equal("Aqua_02", Assert.Single(UserInfo.m_AquaData.m_listAquarium).m_strAquariumID);
        }

        // The bottom bar's buttons open the tank list and the bag; after a tank is left, the next
        // scene brings the list back, which the tank scene had sent out.
        [Fact]
        public void TheBarOpensTheTankListAndLeavingATankBringsItBack()
        {
            GameObject list = TankList(), bag = Node("UI_Bag", null, typeof(UI_Bag)), bar = Node("View_BarBottom", null);
            list.SetActive(false);
            bag.SetActive(false);
            bar.SetActive(false);
            View_BarBottom view = bar.AddComponent<View_BarBottom>();
            UIButton Button(string name) => Node(name, bar, typeof(UIButton)).GetComponent<UIButton>();
            (view.m_btnQuest, view.m_btnAqua, view.m_btnChest, view.m_btnBag, view.m_btnShop) = (Button("quest"), Button("aqua"), Button("chest"), Button("bag"), Button("shop"));
            bar.SetActive(true);

            Click(bar, "aqua");
            Click(bar, "bag");
            Assert.True(list.activeSelf && bag.activeSelf);

            UI_Aquarium.Instance.Out(Pose.Fast);
            Engine.RunFrame(1f);
            Assert.False(list.activeSelf);
            UISceneManager.Instance.m_bRestoreAquaUI = true;
            UISceneManager.Instance.ChangeScene(AquaCurData.m_eLastType);
            Prefab.EndScene();
            Assert.True(list.activeSelf);
            foreach (GameObject go in new[] { bar, bag, list })
                UnityEngine.Object.DestroyImmediate(go);
        }
    }
}
