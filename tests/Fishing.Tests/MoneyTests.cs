using System;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    // The money paths (chests, redeem codes, gifts, map tickets, energy) in a started game, through their screens.
    public class MoneyTests : IDisposable
    {
        readonly Game m_game = new Game();

        public void Dispose() => m_game.Dispose();

        [Fact]
        public void TimedGiftWindowEndsAfterItsDays()
        {
            UserGiftData gifts = UserInfo.GiftData;
            Assert.Equal(PayType.ThreeDayTime, gifts.GetCurTimeLimitType());
            Assert.InRange(gifts.GetTimeLimitGiftSpinTime(PayType.ThreeDayTime), TimeSpan.FromHours(23), TimeSpan.FromDays(1));

            // Started a day and a minute ago: its one day is over and the next timed gift is offered.
            gifts.m_DicUserGift["ThreeDayTime"] = "0;" + _UnityUtil.GetLeftTimeDateStr(-86460);
            Assert.Equal(PayType.PayType_Timelimit_Sale1, gifts.GetCurTimeLimitType());
        }
    }
}
