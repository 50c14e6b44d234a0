/*
 * Runs the player data code against tables loaded for a player named player, with each test
 * starting from whatever that first load builds. The constructor loads the tables and then the
 * aquarium data from the device, and Dispose deletes Application.persistentDataPath, so no save
 * outlives its test. The tests cover a new player's defaults, a save and load round trip, the
 * lesson restart done by PreStart's private LoadData, equipment power, quest and fish book
 * counting, and the mission deadline check.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    public class PlayerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this load runs before every test.
        /// </summary>
        public PlayerTests()
        {
            Tables.LoadWithPlayer("player");
            UserInfo.m_AquaData.LoadLocalDevice();
        }

        /// <summary>
        /// The recursive delete removes every save file written during the test.
        /// </summary>
        public void Dispose() => System.IO.Directory.Delete(Application.persistentDataPath, true);

        /// <summary>
        /// Adds one item with count 1, an empty attribute and the given upgrade through
        /// AddItem_Enhance; callers then use the item's m_nItemUID to equip it or look it up.
        /// </summary>
        static FishingItem Add(string strItemID, int iUpgrade = 0)
        {
            FishingItem item = new FishingItem { m_strItemID = strItemID, m_iCount = 1, m_strAttr = string.Empty, m_iUpgrade = iUpgrade };
            UserInfo.Instance.AddItem_Enhance(item);
            return item;
        }

        [Fact]
        public void FirstLoadMakesANewPlayer()
        {
            Assert.Equal(1, UserInfo.Data.m_iLevel);
            Assert.Equal(UserInfo.MaxEnergy, UserInfo.Data.m_iEnergy);
            Assert.Equal(0, UserInfo.Data.m_iGold);
            // The equipped rod and reel are found by their UIDs; the reel's count starts at its
            // table MaxDuration.
            FishingItem rod = UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nRodUID);
            Assert.Equal(CommonValue.DEFAULT_ROD_ID, rod.m_strItemID);
            Assert.Equal(BaseGameData.GetItemRod(CommonValue.DEFAULT_ROD_ID).m_iEquipInitCount, rod.m_iCount);
            Assert.Equal(BaseGameData.GetItemReel(CommonValue.DEFAULT_REEL_ID).m_iMaxDuration, UserInfo.Instance.GetItem(UserInfo.Data.m_equipment.m_nReelUID).m_iCount);
            Assert.Equal(UserInfo.LessonInGame.LessonCasting, UserInfo.Instance.GetLessonInGame());
        }

        [Fact]
        public void SaveThenLoadGivesBackThePlayer()
        {
            FishingItem rod = Add("Rod_02", 2);
            UserInfo.Instance.Equip(rod.m_nItemUID);
            UserInfo.Data.m_iGold = 1234;
            UserInfo.ListQuestParam.Add(new FishingQuestParam { m_strQuestID = "Quest_11_01", m_strParam = "2" });
            UserInfo.GiftData.SetGiftBuy(PayType.NewUser);
            FishingAquarium aqua = new FishingAquarium { m_strAquariumID = "Aqua_01" };
            aqua.m_listAquaFish.Add(new FishingAquaFish { m_strFishID = "Fish_01", m_iFishGold = 10 });
            UserInfo.m_AquaData.m_listAquarium.Add(aqua);
            // Writes the save at once; the Load that follows reads it back.
            UserInfo.SaveNow();

            UserInfo.Instance.Load();
            // Aquarium data is loaded apart from the player, so both loads are needed before
            // checking.
            UserInfo.m_AquaData.LoadLocalDevice();

            Assert.Equal(1234, UserInfo.Data.m_iGold);
            Assert.Equal(rod.m_nItemUID, UserInfo.Data.m_equipment.m_nRodUID);
            Assert.Equal(2, UserInfo.Instance.GetItem(rod.m_nItemUID).m_iUpgrade);
            // The equipped rod still counts as a new item after the reload.
            Assert.True(UserInfo.Instance.IsNewItem(rod.m_nItemUID));
            Assert.Equal("2", UserInfo.ListQuestParam[0].m_strParam);
            Assert.True(UserInfo.GiftData.GetGiftIsBuy(PayType.NewUser));
            Assert.Equal(10, UserInfo.m_AquaData.GetAquaData("Aqua_01")[0].m_iFishGold);
        }

        // From the reeling lesson on, a restarted lesson takes back the lesson rod and the gold.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PreStartRestartsAnUnfinishedLesson(bool bReachedReeling)
        {
            // Only the true case saves a lesson before the save is written.
            if (bReachedReeling)
                UserInfo.Instance.SaveLessonInGame(UserInfo.LessonInGame.LessonCasting);
            FishingItem rod = Add("Rod_20");
            UserInfo.Data.m_equipment.m_nRodUID = rod.m_nItemUID;
            UserInfo.Data.m_iGold = 5000;
            UserInfo.SaveNow();

            // LoadData is private, so it is called through reflection, and the PreStart object is
            // destroyed straight afterwards.
            PreStart preStart = Scenes.PreStart().GetComponent<PreStart>();
            typeof(PreStart).GetMethod("LoadData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(preStart, null);
            UnityEngine.Object.DestroyImmediate(preStart.gameObject);

            // In the true case the lesson rod is gone, the default rod UID is equipped and gold is
            // 0; otherwise Rod_20 and the 5000 gold stay. Both cases end at LessonCasting with no
            // first-enter mark.
            Assert.Equal(bReachedReeling, UserInfo.Instance.FindItem("Rod_20") == null);
            Assert.Equal(bReachedReeling ? CommonValue.DEFAULT_ROD_UID : rod.m_nItemUID, UserInfo.Data.m_equipment.m_nRodUID);
            Assert.Equal(bReachedReeling ? 0 : 5000, UserInfo.Data.m_iGold);
            Assert.Equal(UserInfo.LessonInGame.LessonCasting, UserInfo.eCurrLesson_InGame);
            Assert.Null(UserInfo.GetFirstEnter(UserInfo.LessonInGame.LessonCasting.ToString()));
        }

        [Fact]
        public void ResetAbilityTakesTheEquippedRodAndReel()
        {
            FishingItem rod = Add("Rod_02", 1);
            FishingItem reel = Add("Reel_02");
            UserInfo.Instance.Equip(rod.m_nItemUID);
            UserInfo.Instance.Equip(reel.m_nItemUID);

            // The ability is reset before SetEquipInfo works it out again from the equipped rod
            // and reel.
            EquipInfo.ResetAbility();
            EquipUtil.SetEquipInfo();

            EquipAbilityInfo ability = EquipInfo.currentAbility;
            // The rod added at upgrade 1 is read at level 1 and the reel at level 0, and the power
            // is the sum of the two damages.
            Assert.Equal(BaseGameData.GetRodAttr1Val(BaseGameData.GetItemRod("Rod_02"), 1), ability.BaseRodDamage);
            Assert.Equal(BaseGameData.GetReelAttr1Val(BaseGameData.GetItemReel("Reel_02"), 0), ability.BaseReelDamage);
            Assert.Equal(ability.BaseRodDamage + ability.BaseReelDamage, _EquipInfo.m_fPower);
        }

        [Fact]
        public void QuestCompletesWhenItsCountIsReached()
        {
            QuestInfo.Instance.Load();
            // Catches are counted against this target fish.
            _TargetFishInfo.m_strFishID = "Fish_02";
            Predicate<QuestDataAndParam> daily = q => q.m_data.m_strID == "Daily_01";

            // Two catches leave Daily_01 running, and the third completes it, moving it from the
            // running list to the complete list.
            UserInfo.UpdateQuest_CatchAny();
            UserInfo.UpdateQuest_CatchAny();
            Assert.False(QuestInfo.Instance.GetQuestList_Running().Find(daily).IsComplete);
            UserInfo.UpdateQuest_CatchAny();

            Assert.Contains(QuestInfo.Instance.GetQuestList_Complete(), daily);
            Assert.DoesNotContain(QuestInfo.Instance.GetQuestList_Running(), daily);
            // The main quest wants Fish_01.
            Assert.Equal(string.Empty, QuestInfo.Instance.GetQuest_ByID("Quest_11_01").m_param.m_strParam);
        }

        [Fact]
        public void FishBookCountsTheBestRecords()
        {
            // Fish_01 has two records, so the best length kept is 0.5.
            UserInfo.Instance.AppendFish(new FishingRecord { m_strFishID = "Fish_01", m_fFishLength = 0.3f });
            UserInfo.Instance.AppendFish(new FishingRecord { m_strFishID = "Fish_01", m_fFishLength = 0.5f });
            UserInfo.Instance.AppendFish(new FishingRecord { m_strFishID = "Fish_02", m_fFishLength = 0.4f });

            FishBookInfo.Instance.Init();

            Assert.Equal(0.5f, UserInfo.Instance.GetMyBestFish("Fish_01"));
            // Three records of two fish give a count of 2, so fish are counted once each, not once
            // per record.
            Assert.Equal(2, FishBookInfo.Instance.GetDataParam("FishBook_01").m_iGotFishCount);
            Assert.True(FishBookInfo.Instance.IsComplete("FishBook_01"));
            Assert.False(FishBookInfo.Instance.IsComplete("FishBook_02"));
            Assert.Equal(2, FishBookInfo.Instance.GetDataParam("BattleFront_11").m_iGotFishCount);
            Assert.Equal(1, FishBookInfo.Instance.GetNewCompleteCount());
        }

        [Fact]
        public void ACatchUpdatesTheFishBook()
        {
            FishBookInfo.Instance.Init();
            UserInfo.LessonInGame eLesson = UserInfo.eCurrLesson_InGame;
            // The lesson is set to LessonEnd only around the two reward requests, and the earlier
            // lesson is put back afterwards.
            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonEnd;
            PhantomOfService.Instance.SendRequest(new FishingReqFishReward { m_strFishID = "Fish_01", m_fFishLength = 0.3f }, r => { });
            PhantomOfService.Instance.SendRequest(new FishingReqFishReward { m_strFishID = "Fish_02", m_fFishLength = 0.4f }, r => { });
            UserInfo.eCurrLesson_InGame = eLesson;

            Assert.True(FishBookInfo.Instance.IsComplete("FishBook_01"));
            Assert.Equal(2, FishBookInfo.Instance.GetDataParam("BattleFront_11").m_iGotFishCount);
        }

        [Theory]
        [InlineData(-1, true)]
        [InlineData(1, false)]
        public void MissionTimeOverAfterTheFinishTime(int iHours, bool bOver)
        {
            // The finish time is one hour in the past (over) or one hour ahead (not over), in the
            // yyyy-MM-dd HH:mm:ss form.
            MissionInfo.Data = new FishingResMissionFish { m_dateFinish = DateTime.Now.AddHours(iHours).ToString("yyyy-MM-dd HH:mm:ss") };
            Assert.Equal(bOver, MissionInfo.CheckTimeOver());
        }
    }
}
