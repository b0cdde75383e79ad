/*
 * Checks the date range that CalendarFilter gives for each filter type from a fixed today. From is
 * the first day at midnight and To is the last second of the final day. It also checks that
 * CalendarResource.Spanish returns the right Spanish label for a sample of filter values.
 */
using System;
using Quaberio.TangoCloud.Model;
using Xunit;

namespace Callavia.Tests.TangoCloud
{
    public class CalendarTests
    {
        /// <summary>
        /// From Wednesday 2024-05-15, PreviousWeek spans Monday the 6th to Sunday the 12th.
        /// Last7Days counts today, so it covers the 9th to the 15th, which is 7 days. From
        /// 2024-03-01, Last30Days reaches back to 2024-02-01, 30 days counting leap February.
        /// SameDayPreviousYear on 29 February falls back to 28 February 2023.
        /// </summary>
        [Theory]
        [InlineData(CalendarFilterType.PreviousWeek, "2024-05-15", "2024-05-06", "2024-05-12")]
        [InlineData(CalendarFilterType.ActualWeek, "2024-05-19", "2024-05-13", "2024-05-19")]   // Sunday ends its week
        [InlineData(CalendarFilterType.PreviousMonth, "2024-03-15", "2024-02-01", "2024-02-29")]
        [InlineData(CalendarFilterType.SamePeriodMonthPreviousMonth, "2024-03-31", "2024-02-01", "2024-02-29")]
        [InlineData(CalendarFilterType.SameDayPreviousYear, "2024-02-29", "2023-02-28", "2023-02-28")]
        [InlineData(CalendarFilterType.Last3Years, "2024-05-15", "2022-01-01", "2024-12-31")]
        // Mended slip: Last7Days and Last30Days had no case and gave 0001-01-01.
        [InlineData(CalendarFilterType.Last7Days, "2024-05-15", "2024-05-09", "2024-05-15")]
        [InlineData(CalendarFilterType.Last30Days, "2024-03-01", "2024-02-01", "2024-03-01")]
        public void FilterGivesWholeDaysOfTheRange(CalendarFilterType type, string today, string from, string to)
        {
            // TodayProvider pins today, so the results do not depend on the clock.
            var filter = new CalendarFilter(type) { TodayProvider = new TodayProvider(DateTime.Parse(today)) };

            Assert.Equal(DateTime.Parse(from), filter.From);
            // The expected To is the end date plus one day minus one second, for example
            // 2024-05-12 23:59:59.
            Assert.Equal(DateTime.Parse(to).AddDays(1).AddSeconds(-1), filter.To);
        }

        // Mended slip: without a slot for Custom every label from 1 up was the next one's and the
        // last two values threw.
        [Theory]
        [InlineData(CalendarFilterType.Custom, "Configurar rango de fechas")]
        [InlineData(CalendarFilterType.Yesterday, "Ayer")]
        [InlineData(CalendarFilterType.Last30Days, "Últimos 30 días")]
        public void ResourceLabelsMatchTheirValue(CalendarFilterType type, string label)
        {
            // The cases cover Custom, Yesterday and Last30Days, so a shifted label table would
            // fail here.
            Assert.Equal(label, CalendarResource.Spanish(type));
        }
    }
}
