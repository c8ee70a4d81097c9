/*
 * Checks how RunData orders runs under each sort key and how it splits the custom field into a
 * list.
 */
using System;
using System.Collections;
using Xunit;

namespace PCRunLog.Tests
{
    public class RunDataTests
    {
        static RunData Run(string date, int minutes, decimal distance, string sort)
        {
            return new RunData { theDateTime = DateTime.Parse(date), iDuration = minutes, dDistance = distance, ssort = sort };
        }

        /// <summary>
        /// Months are Mar, Nov, Jan, durations 50, 30, 40 and distances 5, 8, 12, so MONTH gives 3
        /// 1 2 and duration gives 2 3 1. Year and MONTH show that the key matches regardless of
        /// case.
        /// </summary>
        [Theory]
        [InlineData("Year", "2 1 3")]
        [InlineData("MONTH", "3 1 2")]
        [InlineData("duration", "2 3 1")]
        [InlineData("distance", "1 2 3")]
        [InlineData("date", "2 1 3")]
        public void SortsRunsByKey(string key, string expected)
        {
            var runs = new ArrayList
            {
                Run("2024-03-10", 50, 5m, key),
                Run("2023-11-05", 30, 8m, key),
                Run("2025-01-20", 40, 12m, key),
            };
            // Each run is tagged with its input position, so the order after sorting can be
            // compared as a string.
            for (int i = 0; i < runs.Count; i++) ((RunData)runs[i]).iIndex = i + 1;

            runs.Sort();

            var order = new string[runs.Count];
            for (int i = 0; i < runs.Count; i++) order[i] = ((RunData)runs[i]).iIndex.ToString();
            Assert.Equal(expected, string.Join(" ", order));
        }

        [Fact]
        public void UnknownKeyComparesEveryPairEqual()
        {
            // An unknown key such as pace makes CompareTo return 0 for any pair.
            Assert.Equal(0, Run("2024-03-10", 50, 5m, "pace").CompareTo(Run("2023-11-05", 30, 8m, "pace")));
        }

        [Fact]
        public void SplitsCustomFieldsOnTheSeparatorOnly()
        {
            // Runs of empty pieces between adjacent separators are dropped, while a lone # or
            // parentheses stay inside a field.
            var run = new RunData { sCustom = "Loop #2(#)easy (tired)(#)(#)hills" };

            run.genCustomArrayList();

            Assert.Equal(new object[] { "Loop #2", "easy (tired)", "hills" }, run.customArray.ToArray());
        }

        [Fact]
        public void RunWithoutCustomFieldsHasNone()
        {
            // sCustom is never set here, yet the list must come back empty rather than fail.
            var run = new RunData();

            run.genCustomArrayList();

            Assert.Empty(run.customArray);
        }
    }
}
