using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    // The main screen's menus (settings, fish book, quests), opened through their loaders in a started game.
    public class MenuTests : System.IDisposable
    {
        readonly Game m_game = new Game();

        public void Dispose() => m_game.Dispose();

        // A new player taps the main lesson's dialog on; the boat it brings goes to the world map, and the main
        // screen's bars go out with it.
        [Fact]
        public void TheBoatTakesANewPlayerToTheWorldMap()
        {
            Assert.False(UI_Main.Instance.m_goBoat.activeSelf);
            Scenes.Wait(2f);
            GameObject bg = IViewInner.InstantiateIt("ViewTiny_Dialog").GetComponent<ViewTiny_Dialog>().m_sprBlackBg.gameObject;
            Scenes.Tap(bg);
            Scenes.Wait(0.5f);
            Scenes.Tap(bg);
            Scenes.Tap(UI_Main.Instance.m_goBoat);
            Scenes.Wait(0.5f);

            Assert.True(UISceneManager.IsInWorldMap);
            Assert.True(UI_WorldMap.Instance.gameObject.activeSelf);
            Assert.False(View_BarBottom.Instance.gameObject.activeSelf);
        }

        // The top bar's exp count, cut off when the world map hides the bar, still counts the exp gained after.
        [Fact]
        public void TheTopBarCountsExpAfterItsCountWasCutOff()
        {
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonEnd;
            UISceneManager.Instance.ChangeScene(SCENEType.UI_Main);
            Scenes.Wait(1f);
            Singleton<MsgManager>.Instance.AddExp(10);
            Scenes.Frame();
            Scenes.Frame();
            UISceneManager.Instance.ChangeScene(SCENEType.UI_WorldMap);
            Scenes.Wait(2f);
            Singleton<MsgManager>.Instance.AddExp(20);
            Scenes.Wait(3f);

            int iPercent = (int)(BaseGameData.GetExpPercent(UserInfo.Data.m_iLevel, UserInfo.Data.m_iExp) * 100);
            Assert.Equal(iPercent + "%", View_BarTop.Instance.m_lblLevelPercent.text);
        }

        // Two level-ups at once (exp past level 3) come while the first one's popup is open; its close pays both
        // levels' gems.
        [Fact]
        public void TwoLevelUpsBeforeThePopupClosesPayBothRewards()
        {
            int iCash = UserInfo.Data.m_iCash;
            Singleton<MsgManager>.Instance.AddExp(300);
            Scenes.Wait(5f);
            Assert.Equal(3, UserInfo.Data.m_iLevel);
            Scenes.Tap(ViewTiny_LevelUpMain.InstantiateIt().m_btnClose.gameObject);

            Assert.Equal(iCash + 2 * View_BarTop.nLevelStoneAdd, UserInfo.Data.m_iCash);
        }

        // A player past the lessons finds the boat on the main screen.
        [Fact]
        public void ThePlayerPastTheLessonsFindsTheBoat()
        {
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonEnd;
            UISceneManager.Instance.ChangeScene(SCENEType.UI_Main);

            Assert.True(UI_Main.Instance.m_goBoat.activeSelf);
        }

        [Fact]
        public void EachMainMenuIconShowsItsScreen()
        {
            View_MenuMain menu = View_MenuMain.Instance;
            var icons = new (UIButton, System.Func<IViewBase>)[]
            {
                (menu.m_btnSettings, () => ViewTiny_Settings.Instance), (menu.m_btnAbout, () => ViewTiny_About.Instance),
                (menu.m_btnDailyReset, () => ViewTiny_DailyReset.Instance), (menu.m_btnFishBook, () => UI_FishBook.Instance),
                (menu.m_btnAchievement, () => UI_Achievement.Instance), (menu.m_btnUserInfo, () => View_UserInfo_TopBar.Info_Instance),
            };
            foreach ((UIButton icon, System.Func<IViewBase> screen) in icons)
            {
                Scenes.Tap(icon.gameObject);
                Scenes.Wait(0.5f);
                Assert.True(screen().Running, icon.name);
            }
            // The player's info bar follows the player's gold while it is shown.
            UserInfo.Data.m_iGold = 1234;
            Scenes.Frame();
            Assert.Equal(1234.ToString("n0"), View_UserInfo_TopBar.Info_Instance.m_lblGold.text);
        }

        // The fishing scene brings in its top icons; their bag icon opens the bag.
        [Fact]
        public void TheInGameBagIconOpensTheBag()
        {
            WhiteCat.MapInfo.m_strMapID = WorldMapData.GetMapName();
            UISceneManager.Instance.ChangeScene(SCENEType.UI_InGame);
            Scenes.Frame();
            View_MenuInGame menu = View_MenuInGame.Instance;
            Assert.True(menu.gameObject.activeInHierarchy);

            Scenes.Tap(menu.m_btnBag.gameObject);
            Scenes.Wait(0.5f);
            Assert.True(ShopInfo.Instance.Running);
        }

        [Fact]
        public void SettingsVolumeAndLanguageAreSaved()
        {
            Scenes.Tap(View_MenuMain.Instance.m_btnSettings.gameObject);
            ViewTiny_Settings settings = ViewTiny_Settings.Instance;
            Scenes.Tap(settings.m_btnLanuageSettings.gameObject);
            ViewTiny_LanguageSettings language = ViewTiny_LanguageSettings.Instance;
            Scenes.Wait(0.5f);

            settings.m_SliderBGMSound.value = 0.4f;
            Scenes.Tap(language.m_objChineseBtn.gameObject);
            Scenes.Tap(settings.m_btnClose.gameObject);

            OptionInfo.ChangeVolumeBGM(100);
            OptionInfo.eLanguage = LANGUAGE_OPTION.ENGLISH;
            OptionInfo.LoadOptionData(false);
            Assert.Equal(40, OptionInfo.nVolumeBGM);
            Assert.Equal(LANGUAGE_OPTION.ZH_HANS, OptionInfo.eLanguage);
        }

        [Fact]
        public void FishBookShowsTheCaughtCount()
        {
            UserInfo.Instance.AppendFish(new FishingRecord { m_strFishID = "Fish_02", m_fFishLength = 0.4f });
            FishBookInfo.Instance.Init();
            Scenes.Tap(View_MenuMain.Instance.m_btnFishBook.gameObject);
            UI_FishBook book = UI_FishBook.Instance;

            ViewItem_FishBookMain row = book.m_gridByMainList.GetComponentInChildren<ViewItem_FishBookMain>();
            Assert.Equal("[FFFFFF]1[FFFFFF]/2", row.m_lblProgress.text);
            Assert.Equal(1f / 2, row.transform.Find("sprProgress").GetComponent<UISprite>().fillAmount, 4);

            // The book's page names the caught fish in its row.
            Scenes.Tap(row.m_btnEnter.gameObject);
            Scenes.Wait(1f);
            ViewItem_FishBookSub page = book.m_gridBySubList.GetComponentInChildren<ViewItem_FishBookSub>();
            Assert.Contains(LocalizationFish.Get("Fish_02"), System.Array.ConvertAll(page.m_arrSubInSub, s => s.m_lblFishName.text));

            // A fish of the page opens its card, named when caught; closed, the next fish opens its own.
            Scenes.Tap(page.m_arrSubInSub[1].m_sprBg.gameObject);
            Assert.Equal(LocalizationFish.Get("Fish_02"), ViewTiny_FishBookFishInfo.Instance.m_lblTitle.text);
            Scenes.Tap(ViewTiny_FishBookFishInfo.Instance.m_btnClose.gameObject);
            Scenes.Wait(1f);
            Scenes.Tap(page.m_arrSubInSub[0].m_sprBg.gameObject);
            Assert.Equal("???", ViewTiny_FishBookFishInfo.Instance.m_lblTitle.text);
        }

        // Each opening of the book shows its list in place, so one tap on the close button closes it.
        [Fact]
        public void TheFishBookOpenedAgainShowsItsListAndClosesOnOneTap()
        {
            for (int i = 0; i < 2; i++)
            {
                Scenes.Tap(View_MenuMain.Instance.m_btnFishBook.gameObject);
                Scenes.Wait(0.5f);
                Assert.Equal(Vector3.zero, UI_FishBook.Instance.m_goMainBookView.transform.localPosition);
                Scenes.Tap(UI_FishBook.Instance.m_btnClose.gameObject);
                Scenes.Wait(0.5f);
                Assert.False(UI_FishBook.Instance.Running);
            }
        }

        // The device's back key closes the newest popup only, then leaves the world map as its escape says.
        [Fact]
        public void BackKeyClosesTheTopPopupThenLeavesTheWorldMap()
        {
            Scenes.Tap(View_MenuMain.Instance.m_btnSettings.gameObject);
            Scenes.Tap(ViewTiny_Settings.Instance.m_btnLanuageSettings.gameObject);
            Scenes.Wait(0.5f);
            Scenes.Back();
            Assert.False(ViewTiny_LanguageSettings.Instance.Running);
            Assert.True(ViewTiny_Settings.Instance.Running);

            Scenes.Back();
            UISceneManager.Instance.ChangeScene(SCENEType.UI_WorldMap);
            Scenes.Back();
            Assert.True(UISceneManager.IsInMain);
            Assert.False(ViewTiny_Settings.Instance.Running);
        }

        [Fact]
        public void QuestListShowsACompletedQuestsReward()
        {
            QuestInfo.Instance.GetQuest_ByID("Quest_11_01").m_param.m_strParam = QuestInfo.CompleteParam;
            Scenes.Tap(View_BarBottom.Instance.m_btnQuest.gameObject);
            ViewTiny_Quest quest = ViewTiny_Quest.Instance;

            Scenes.Tap(quest.m_gridByMainQuest.GetComponentInChildren<ViewItem_MapQuest>().m_btn.gameObject);
            ViewTiny_MapQuest map = ViewTiny_MapQuest.Instance;
            Scenes.Tap(map.m_listMainQuestItem[0].m_btn.gameObject);
            Scenes.Tap(map.m_listMainQuestItem[1].m_btn.gameObject);

            ViewTiny_QuestDes des = ViewTiny_QuestDes.Instance;
            Assert.Equal("50", des.m_lblRewardGold.text);
            Assert.Equal("20", des.m_lblRewardExp.text);
        }
    }
}
