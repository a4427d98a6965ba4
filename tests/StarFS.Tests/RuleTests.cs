/*
 * Checks two scheduling rules of FormStarFS in isolation: how start numbers map to warm-up groups,
 * reached by name through Call, and the estimated end time of a class.
 */
using System;
using System.Linq;
using Xunit;

namespace StarFS.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Gives the group of startNo when skaters are split into groups of at most groupSize.
        /// </summary>
        private static int Group(int skaters, int groupSize, int startNo) =>
            (int)typeof(FormStarFS).Call("CalculateWGForStartNo", skaters, groupSize, startNo);

        [Fact]
        public void WarmupGroupsAreAsEvenAsPossibleWithTheSmallerFirst()
        {
            // 10 skaters in groups of at most 4: 3, 3 and 4.
            Assert.Equal(new[] { 1, 1, 1, 2, 2, 2, 3, 3, 3, 3 }, new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }.Select(n => Group(10, 4, n)));
            // A group size of 0, or a start number past the last skater, gives group 0.
            Assert.Equal(0, Group(10, 0, 1));
            Assert.Equal(0, Group(10, 4, 11));
        }

        [Fact]
        public void CategoryEndTimeAddsWarmupsProgramsJudgingAndResurfacing()
        {
            DateTime start = new DateTime(2026, 12, 19, 10, 0, 0);
            DateTime Time(string mmss) => FormStarFS.TimeTrim(mmss);
            // The four times are given as mm:ss strings and converted by TimeTrim before the call.
            Assert.Equal(new DateTime(2026, 12, 19, 11, 4, 40),
                FormStarFS.CalculateCategoryEndTime(start, 10, 2, 0, Time("06:00"), Time("02:40"), Time("00:30"), Time("15:00"), new[] { "1" }));
            // No estimate with a break, or without a program time.
            Assert.Equal(DateTime.MinValue, FormStarFS.CalculateCategoryEndTime(start, 10, 2, 1, Time("06:00"), Time("02:40"), Time("00:30"), Time("15:00"), new[] { "1" }));
            Assert.Equal(DateTime.MinValue, FormStarFS.CalculateCategoryEndTime(start, 10, 2, 0, Time("06:00"), DateTime.MinValue, Time("00:30"), Time("15:00"), new[] { "1" }));
        }
    }
}
