using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    // The main screen's menus (settings, fish book, quests), opened through their loaders in a started game.
    public class MenuTests : System.IDisposable
    {
        readonly Game m_game = new Game();

        public void Dispose() => m_game.Dispose();

        [Fact]
        public void SettingsVolumeAndLanguageAreSaved()
        {
            ViewTiny_Settings settings = ViewTiny_Settings.Instance;
            ViewTiny_LanguageSettings language = ViewTiny_LanguageSettings.Instance;
            language.Show();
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
            UI_FishBook book = UI_FishBook.Instance;
            book.Show();
            Scenes.Frame();

            ViewItem_FishBookMain row = book.m_gridByMainList.GetComponentInChildren<ViewItem_FishBookMain>();
            Assert.Equal("[FFFFFF]1[FFFFFF]/3", row.m_lblProgress.text);
            Assert.Equal(1f / 3, row.transform.Find("sprProgress").GetComponent<UISprite>().fillAmount, 4);
        }

        [Fact]
        public void QuestListShowsACompletedQuestsReward()
        {
            QuestInfo.Instance.GetQuest_ByID("Quest_11_01").m_param.m_strParam = QuestInfo.CompleteParam;
            ViewTiny_Quest quest = ViewTiny_Quest.Instance;
            quest.Show();
            Scenes.Frame();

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
