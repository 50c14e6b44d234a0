/*
 * Checks the player packet code: a sample user record is written with BProtocolStreamWrite and
 * read back into a fresh FishingUserInfo, and AssertSample compares the level, gold, date, flag,
 * single item and rod fields. The same sample bytes are also cut short at every length, and each
 * cut-short read must return false. A cash-item purchase response is read from JSON to show that
 * its return code alone decides IsReturnFail.
 */
using Xunit;

namespace Fishing.Tests
{
    public class PacketTests
    {
        static FishingUserInfo Sample()
        {
            FishingUserInfo u = new FishingUserInfo { m_iLevel = 7, m_iGold = 123456, m_dateLastTime = "20240102", m_bComment = true };
            // The UIDs are above the int range, so the round trip shows they keep all 64 bits; the
            // attribute string keeps its semicolon.
            u.m_listItem.Add(new FishingItem { m_nItemUID = 5000000000L, m_strItemID = "Rod_03", m_iCount = 2, m_strAttr = "a;b" });
            u.m_equipment.m_nRodUID = 5000000001L;
            u.m_equipment.m_strLastRodID = "Rod_03";
            u.m_listMissionParam.Add(new MissionParam { m_strMissionId = "M1", m_bCatch_2 = true, m_iItemCount = 3 });
            return u;
        }

        static void AssertSample(FishingUserInfo u)
        {
            Assert.Equal((7, 123456, "20240102", true), (u.m_iLevel, u.m_iGold, u.m_dateLastTime, u.m_bComment));
            FishingItem item = Assert.Single(u.m_listItem);
            Assert.Equal((5000000000L, "Rod_03", 2, "a;b"), (item.m_nItemUID, item.m_strItemID, item.m_iCount, item.m_strAttr));
            Assert.Equal((5000000001L, "Rod_03"), (u.m_equipment.m_nRodUID, u.m_equipment.m_strLastRodID));
        }

        static byte[] SampleBytes()
        {
            BProtocolStreamWrite w = new BProtocolStreamWrite();
            // Write must report success before its bytes are used.
            Assert.True(Sample().Write(w));
            return w.ToArray();
        }

        [Fact]
        public void UserInfoRoundTripsThroughBinaryStream()
        {
            FishingUserInfo u = new FishingUserInfo();
            Assert.True(u.Read(new BProtocolStreamRead(SampleBytes())));
            AssertSample(u);
        }

        [Fact]
        public void CutShortStreamFailsRead()
        {
            byte[] all = SampleBytes();
            // k runs from 0, an empty array, up to one byte short of the whole record, so every
            // truncation point must fail.
            for (int k = 0; k < all.Length; k++)
                Assert.False(new FishingUserInfo().Read(new BProtocolStreamRead(all[..k])));
        }

        [Fact]
        public void ReturnCodeDecidesFailure()
        {
            FishingResBuyCashItem res = new FishingResBuyCashItem();
            // The value -2 under key m1 becomes the return code that IsReturn(-2) matches; setting
            // the code back to 0 clears the failure.
            res.Read(new JSONObject("{\"m1\":-2}"));
            Assert.True(res.IsReturnFail && res.IsReturn(-2));
            res.m_iReturnCode = 0;
            Assert.False(res.IsReturnFail);
        }
    }
}
