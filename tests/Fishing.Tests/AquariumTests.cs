using System;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    // The player owns Aqua_01 (main, 5 places) and Aqua_02, and two fish were caught into Aqua_01. The tests open
    // the tank list from the bottom bar, enter a tank by its button (iQuariumV2Scene loads) and tap its screens.
    public class AquariumTests : IDisposable
    {
        readonly Game m_game = new Game();
        static MsgManager Msg => Singleton<MsgManager>.Instance;
        static AquaUIManager UI => AquaUIManager.Instance;

        public AquariumTests()
        {
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonEnd;
            UserInfo.m_AquaData.m_listAquarium.Clear();
            UserInfo.Data.m_strMainAquaID = null;
            UserInfo.Data.m_iGold = 100;
            UserInfo.Data.m_iCash = 50;
            Msg.BuyAqua("Aqua_01", false, 0, null);
            Msg.BuyAqua("Aqua_02", false, 0, null);
            Catch("d1", 7);
            Catch("d2", 9);
        }

        public void Dispose() => m_game.Dispose();

        static void Catch(string strDate, int nGold)
        {
            Msg.RequesetPutAqua(Msg.GetPutAquaID(), new FishingAquaFish
            {
                m_strFishID = "Fish_01", m_strDate = strDate, m_iFishGold = nGold, m_iTotalGrowGold = 10, m_iTotalGrowTime = 30, m_iGrowMax = 5,
                m_bBoosterGold = true, m_strFishMoveDate = _UnityUtil.GetLeftTimeDateStr(0),
            });
        }

        // The tank list from the bottom bar, shown as the main screen shows it.
        static GameObject TankList()
        {
            View_BarBottom.Instance.In();
            Tap(View_BarBottom.Instance.m_btnAqua.gameObject);
            return UI_Aquarium.Instance.gameObject;
        }

        // Enters the first tank kind's tank (Aqua_01) and runs its scene until the fish swim.
        static void EnterTank()
        {
            Tap(TankList(), "Grid/Item(Clone)/btnEnter");
            Scenes.Wait(1f);
        }

        static void Tap(Component view, string path) => Tap(view.gameObject, path);

        static void Tap(GameObject view, string path) => Tap(_TCommonFunc.FindChildInObject(view, path));

        static void Tap(GameObject go)
        {
            Scenes.Tap(go);
            Scenes.Wait(1f);
        }

        static GameObject Popup(string name) => PreStart.Instance.UIRoot.Find(name).gameObject;

        static GameObject Fish(int nIndex) => UI.m_UIInAqua.transform.Find("Grid").GetChild(nIndex).gameObject;

        static int ActiveItems(Component view) => Array.FindAll(view.GetComponentsInChildren<UIButton>(), b => b.name == "Item(Clone)").Length;

        [Fact]
        public void CaughtFishGoesToTheMainTankAndSwimsInItsScene()
        {
            EnterTank();

            Assert.Equal(new[] { "d1", "d2" }, UserInfo.m_AquaData.GetAquaData("Aqua_01").ConvertAll(f => f.m_strDate));
            Assert.Empty(UserInfo.m_AquaData.GetAquaData("Aqua_02"));
            Assert.NotNull(AquaSceneManager.Instance.m_InAquaProc.GetFishObject("d1"));
            Assert.NotNull(AquaSceneManager.Instance.m_InAquaProc.GetFishObject("d2"));
            Assert.Equal(2, ActiveItems(UI.m_UIInAqua));
        }

        // The fish shown after the sale, put back, keeps its own size.
        [Fact]
        public void SellingOneFishPaysItsValueAndRemovesIt()
        {
            EnterTank();
            Transform d2 = AquaSceneManager.Instance.m_InAquaProc.GetFishObject("d2").transform;
            Vector3 vScale = d2.localScale;
            Tap(Fish(0));
            Tap(UI.m_UIFishInfor, "SaleBtn");
            Tap(Popup("View_SaleAquarium"), "btnYes");

            Assert.Equal(107, UserInfo.Data.m_iGold);
            Assert.Equal("d2", Assert.Single(UserInfo.m_AquaData.GetAquaData("Aqua_01")).m_strDate);
            Assert.Null(AquaSceneManager.Instance.m_InAquaProc.GetFishObject("d1"));
            Assert.Equal(1, ActiveItems(UI.m_UIInAqua));
            Tap(Fish(0));
            Tap(UI.m_UIInAqua, "btnClose");
            Scenes.Wait(3f);
            Assert.Equal(vScale, d2.localScale);
        }

        [Fact]
        public void SellAllPaysTheSum()
        {
            EnterTank();
            Tap(UI.m_UISale, "AllFish");
            Tap(Popup("View_SaleAquarium"), "btnYes");

            Assert.Equal(116, UserInfo.Data.m_iGold);
            Assert.Empty(UserInfo.m_AquaData.GetAquaData("Aqua_01"));
        }

        [Fact]
        public void MovingAFishPutsItInTheOtherTank()
        {
            EnterTank();
            Tap(Fish(1));
            Tap(UI.m_UIFishInfor, "TabPosBtn");
            Tap(UI.m_UIMoveToAqua, "Grid/Item(Clone)");

            Assert.Equal("d1", Assert.Single(UserInfo.m_AquaData.GetAquaData("Aqua_01")).m_strDate);
            Assert.Equal("d2", Assert.Single(UserInfo.m_AquaData.GetAquaData("Aqua_02")).m_strDate);
            Assert.Equal(1, ActiveItems(UI.m_UIInAqua));
        }

        [Fact]
        public void BuyingATankAndEnlargingItTakeTheirPrice()
        {
            UserInfo.m_AquaData.m_listAquarium.Clear();
            GameObject list = TankList();
            BaseGameData.GetAquarium("Aqua_01").m_iGoldPrice = 30;

            Tap(list, "Grid/Item(Clone)/btnBuy");
            Assert.Equal(70, UserInfo.Data.m_iGold);
            Assert.Equal("Aqua_01", Assert.Single(UserInfo.m_AquaData.m_listAquarium).m_strAquariumID);

            Tap(list, "Grid/Item(Clone)/btnSize");
            Tap(Popup("View_AquaIncreaseSize"), "btnYes");
            Assert.Equal(30, UserInfo.Data.m_iCash);
            Assert.Equal("Aqua_02", Assert.Single(UserInfo.m_AquaData.m_listAquarium).m_strAquariumID);
        }

        [Fact]
        public void RenamingTheTankShowsAndKeepsTheName()
        {
            EnterTank();
            Tap(UI.m_UISale, "ChangeNames");
            GameObject dialog = Popup("View_NamesChange");
            _TCommonFunc.FindChildInObject(dialog, "Input").GetComponent<UIInput>().value = " Reef ";
            Tap(dialog, "btnYes");

            Assert.Equal("Reef", UserInfo.m_AquaData.GetAquaName("Aqua_01"));
            Assert.Equal("Reef", _TCommonFunc.FindChildInObject(UI.m_UIInAqua.gameObject, "View_AquaCommon/Name").GetComponent<UILabel>().text);
        }

        // The main tank is kept in the save: on the next run catches still go to it.
        [Fact]
        public void TheMainTankIsKeptForTheNextRun()
        {
            Msg.SetMainAqua("Aqua_02");
            UserInfo.Instance.Load();
            Catch("d3", 5);

            Assert.Equal("d3", Assert.Single(UserInfo.m_AquaData.GetAquaData("Aqua_02")).m_strDate);
        }

        // The list opened from the main screen's bottom bar goes out with the main screen, to the world map.
        [Fact]
        public void TheTankListGoesOutWithTheMainScreen()
        {
            GameObject list = TankList();
            UISceneManager.Instance.ChangeScene(SCENEType.UI_WorldMap);
            Scenes.Wait(1f);

            Assert.False(list.activeSelf);
        }

        // The fish list's toggle closes it at the first tap, bringing the switch that hides the interface; a touch on
        // the screen brings it back, and the back key leaves the tank.
        [Fact]
        public void ATouchBringsTheHiddenInterfaceBackAndTheBackKeyLeaves()
        {
            EnterTank();
            Tap(UI.m_UIInAqua, "btnClose");
            Assert.False(UI.m_UISale.Running);
            Tap(UI.m_UISwitch, "btnClose");
            Assert.False(UI.m_UIInAqua.gameObject.activeSelf);

            Scenes.Touch();
            Assert.True(UI.m_UIInAqua.gameObject.activeSelf);
            Scenes.Back();
            Scenes.Wait(1f);
            Assert.Null(AquaSceneManager.Instance);
            Assert.True(UISceneManager.IsInMain);
        }

        static AudioSource MainMusic => Array.Find(SoundManager.Instance.gameObject.GetComponents<AudioSource>(), a => a.clip && a.clip.name == "BackGround_Main");

        // The tank scene sends the list out and plays its water instead of the main music; leaving the tank by the top
        // bar's back button brings both back.
        [Fact]
        public void LeavingATankBringsTheListBack()
        {
            EnterTank();
            Assert.False(UI_Aquarium.Instance.gameObject.activeSelf);
            Assert.True(AquaSceneManager.Instance.GetComponentInChildren<AudioSource>().isPlaying);
            Assert.False(MainMusic.isPlaying);

            Tap(View_BarTop.Instance.m_btnBackOrPause.gameObject);
            Assert.True(UI_Aquarium.Instance.gameObject.activeSelf);
            Assert.True(MainMusic.isPlaying);
            Assert.Null(AquaSceneManager.Instance);
            Assert.True(UISceneManager.IsInMain);
        }
    }
}
