/*
 * Lists calendar filter choices with explicit values from 0 to 25; None is 0, which is also the
 * default of an unset field of this type.
 */
namespace Quaberio.TangoCloud.Model
{
    public enum CalendarFilterType
    {
        None = 0,
        Custom = 1,
        Yesterday = 2,
        Today = 3,
        PreviousWeek = 4,
        ActualWeek = 5,
        PreviousMonth = 6,
        ActualMonth = 7,
        PreviousYear = 8,
        ActualYear = 9,
        SamePeriodMonthPreviousMonth = 10,
        SamePeriodMonthPreviousYear = 11,
        SameMonthPreviousYear = 12,
        SameDayPreviousYear = 13,
        /// <summary>
        /// Semesters and quarters are numbered in calendar order, from 14 to 19.
        /// </summary>
        FirstSemester = 14,
        SecondSemester = 15,
        FirstQuarter = 16,
        SecondQuarter = 17,
        ThirdQuarter = 18,
        FourthQuarter = 19,
        Last2Years = 20,
        Last3Years = 21,
        Last4Years = 22,
        Last5Years = 23,
        Last7Days = 24,
        Last30Days = 25
    }
}
