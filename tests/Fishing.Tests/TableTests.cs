/*
 * Loads the shipped data tables and the localization text through the Tables helper, then checks
 * lookups, joins, level and exp maths, fish-grade boundaries, rod option parsing and formatted
 * values in two languages. Each test loads what it needs itself, so none depends on another's
 * order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xunit;

namespace Fishing.Tests
{
    public class TableTests
    {
        [Fact]
        public void LoadBuildsTablesAndJoinsThem()
        {
            GameData.Load(Tables.Asset("data.unity3d"));

            MapData map = BaseGameData.GetMap("BattleFront_11");
            Assert.True(BaseGameData.ListFish.Count >= 2);
            Assert.Equal(2, map.m_fishes.Count);
            // Assert.Same shows the map's fish entry holds the very object from the fish table,
            // not a copy.
            Assert.Same(BaseGameData.GetFish("Fish_01"), map.m_fishes[0].m_fishData);
            // Unknown IDs give null rather than throwing.
            Assert.Null(BaseGameData.GetFish("NoSuchFish"));
            Assert.Null(BaseGameData.GetMapBossID("NoSuchMap"));
            Assert.Equal("buyit", BaseGameData.GetQuest("Quest_11_02").m_strPerformCondition);
            Assert.Equal(3, BaseGameData.GetCashGacha(1).m_listItem.Count);
            // 300 exp lands in level 3, and 400 exp is 75% of the way through level 3.
            Assert.Equal(3, BaseGameData.GetLevelByExp(300));
            Assert.Equal(0.75f, BaseGameData.GetExpPercent(3, 400), 3);
            // A level past the table's end gives 0 max exp.
            Assert.Equal(0, BaseGameData.GetMaxExp(99));
            Assert.Equal(11, BaseGameData.GetRodAttr1Val(BaseGameData.GetItemRod("Rod_01"), 1));
        }

        [Fact]
        public void FishGradeAtBoundary()
        {
            GameData.Load(Tables.Asset("data.unity3d"));

            // 0.3 is the boundary into grade 3; 0.29 gives grade 2, and 5 gives 7.
            Assert.Equal(3, GameData.GetFishGrade("Fish_01", 0.3f));
            Assert.Equal(2, GameData.GetFishGrade("Fish_01", 0.29f));
            Assert.Equal(7, GameData.GetFishGrade("Fish_01", 5f));
            // An unknown fish and a null ID both give grade 0.
            Assert.Equal(0, GameData.GetFishGrade("NoSuchFish", 1f));
            Assert.Equal(0, GameData.GetFishGrade(null));
        }

        [Fact]
        public void RodOptionsDrawnParsedAndApplied()
        {
            GameData.Load(Tables.Asset("data.unity3d"));

            // Two options drawn at random parse into two entries with different keys.
            List<RodOptionValue> drawn = GameData.ParsingRodOption(BaseGameData.GetRandomRodOption(2));
            Assert.Equal(2, drawn.Count);
            Assert.NotEqual(drawn[0].m_strKey, drawn[1].m_strKey);

            EquipAbilityInfo ability = new EquipAbilityInfo();
            // With the last argument false, the D_ value goes to the reel's damage and the rod's
            // stays 0; G_ goes to the common gold bonus.
            GameData.ParsingEquipOption(ability, "D_0.05,G_0.1", false);
            Assert.Equal(0.05f, ability.ReelOptionDamageAdd, 3);
            Assert.Equal(0f, ability.RodOptionDamageAdd);
            Assert.Equal(0.1f, ability.CommonOptionGold, 3);
        }

        [Fact]
        public void LocalizationInBothLanguagesAndFormattedValues()
        {
            // Invariant culture keeps number formatting independent of the machine's culture.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            _LocalizationData.OnDownLoadData(Tables.Asset("font.unity3d"));
            try
            {
                LocalizationFish.ChangeLocalization(LANGUAGE_OPTION.ENGLISH);
                Assert.Equal("OK", LocalizationFish.Get(LocalizationKey._Confirm));
                Assert.Equal("x5", LocalizationFish.Get(LocalizationKey._Shop_Duration_Count, 5));
                // 0.25 shows as 25.00 cm in Chinese, so the value is in metres; 0.25 m is about
                // 9.84 in, shown with one decimal as 9.8.
                Assert.Equal("9.8 in", LocalizationFish.GetLengthOfFish(0.25f));

                LocalizationFish.ChangeLocalization(LANGUAGE_OPTION.ZH_HANS);
                Assert.Equal("确定", LocalizationFish.Get(LocalizationKey._Confirm));
                Assert.Equal("25.00 cm", LocalizationFish.GetLengthOfFish(0.25f));
                Assert.Equal("1,234,567", LocalizationFish.GetRealCurrency(1234567));
                Assert.Equal("2024/03/07", LocalizationFish.GetDate(new DateTime(2024, 3, 7)));
            }
            finally
            {
                // Puts English back even on failure, since the language setting is static.
                LocalizationFish.ChangeLocalization(LANGUAGE_OPTION.ENGLISH);
            }
        }
    }
}
