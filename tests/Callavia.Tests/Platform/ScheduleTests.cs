/*
 * Checks Schedule and TimeRange. The default schedule is tested at its limits, 08:00 Monday and
 * 19:00 Friday both inside, and on Saturday, which has no ranges. A day marked AllDay counts as
 * inside even when it has no ranges. Containment between ranges is tested with and without
 * counting the limits.
 */
using System;
using Quaberio.Platform.System;
using Xunit;

namespace Callavia.Tests.Platform
{
    public class ScheduleTests
    {
        [Theory]
        [InlineData("2024-05-13 08:00:00", true)]   // Monday, on the opening limit
        [InlineData("2024-05-17 19:00:00", true)]   // Friday, on the closing limit
        [InlineData("2024-05-17 19:00:01", false)]
        [InlineData("2024-05-18 10:00:00", false)]  // Saturday has no ranges
        public void DefaultScheduleCoversWeekdaysFrom8To19(string when, bool expected)
        {
            // For example, 19:00:01 on Friday is one second past closing and so is out of
            // schedule.
            Assert.Equal(expected, Schedule.GetDefaultSchedule().IsInSchedule(DateTime.Parse(when)));
        }

        [Fact]
        public void AllDayWinsOverRanges()
        {
            var schedule = new Schedule();
            // The day gets AllDay and no ranges, yet 23:30 on Sunday 2024-05-19 is still inside.
            schedule.Days.Add(DayOfWeek.Sunday, new ScheduleDay { AllDay = true });

            Assert.True(schedule.IsInSchedule(new DateTime(2024, 5, 19, 23, 30, 0)));
        }

        [Theory]
        [InlineData(8, 19, true, true)]
        [InlineData(8, 19, false, false)]   // touching a limit is out when limits are excluded
        [InlineData(9, 18, false, true)]
        [InlineData(7, 12, true, false)]    // overlapping is not being inside
        public void RangeInsideRange(int start, int end, bool containLimits, bool expected)
        {
            var day = new TimeRange(TimeSpan.FromHours(8), TimeSpan.FromHours(19));

            // With (7, 12) the start lies before 08:00, so the range is not contained even though
            // it overlaps.
            Assert.Equal(expected, day.IsInRange(new TimeRange(TimeSpan.FromHours(start), TimeSpan.FromHours(end)), containLimits));
        }
    }
}
