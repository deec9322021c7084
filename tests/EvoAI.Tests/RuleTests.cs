using EvoAI.Classes.Contants;
using EvoAI.Classes.Utils;
using System;
using Xunit;

namespace EvoAI.Tests
{
    /// <summary>
    /// Rules that the jobs rest on: the summer time that shifts tick times.
    /// </summary>
    public class RuleTests
    {
        [Theory]
        [InlineData(DayLightSavingTypes.EUROPE, "2020-03-29 00:59", false)]
        [InlineData(DayLightSavingTypes.EUROPE, "2020-03-29 01:00", true)]
        [InlineData(DayLightSavingTypes.EUROPE, "2020-10-25 00:59", true)]
        [InlineData(DayLightSavingTypes.EUROPE, "2020-10-25 01:00", false)]
        [InlineData(DayLightSavingTypes.USA, "2020-03-08 01:59", false)]
        [InlineData(DayLightSavingTypes.USA, "2020-03-08 02:00", true)]
        [InlineData(DayLightSavingTypes.USA, "2020-11-01 01:59", true)]
        [InlineData(DayLightSavingTypes.USA, "2020-11-01 02:00", false)]
        [InlineData(DayLightSavingTypes.NONE, "2020-07-01 12:00", false)]
        public void SummerTime_StartsAndEndsOnTheRulesSundays(string rule, string time, bool dst)
        {
            Assert.Equal(dst, GeneralUtils.IsDST(DateTime.Parse(time), rule));
        }
    }
}
