/*
 * Turns a CalendarFilterType choice into an inclusive date range that is worked out again each
 * time From or To is read. The reference date comes from an ITodayProvider when one is set,
 * otherwise from the system date. SetFromToValues picks a range for the chosen type, then
 * stretches it to cover whole days. TodayProvider is a small ITodayProvider that returns a fixed,
 * settable date, so a range can be computed against any chosen day.
 */
using System;

namespace Quaberio.TangoCloud.Model
{
    #region Filtros de Fechas

    public class CalendarFilter
    {

        /// <summary>
        /// When this is null, SetFromToValues falls back to DateTime.Today. Setting it pins the day
        /// every range is measured from.
        /// </summary>
        private ITodayProvider _TodayProvider;
        private CalendarFilterType _Value;

        private DateTime _from;
        private DateTime _to;


        /// <summary>
        /// With no argument the filter covers the current calendar month.
        /// </summary>
        public CalendarFilter()
        {
            Value = CalendarFilterType.ActualMonth;
        }

        public CalendarFilter(CalendarFilterType option)
        {
            Value = option;
        }

        public ITodayProvider TodayProvider
        {
            get { return _TodayProvider; }
            set { _TodayProvider = value; }
        }

        public CalendarFilterType Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        private DateTime from
        {
            get { return _from; }
            set { _from = value; }
        }

        public DateTime From
        {
            // Each read calls SetFromToValues first, so the result follows the current Value and
            // today's date rather than whatever the setter stored.
            get { SetFromToValues(); return from; }
            set { from = value; }
        }

        private DateTime to
        {
            get { return _to; }
            set { _to = value; }
        }

        public DateTime To
        {
            get { SetFromToValues(); return to; }
            set { to = value; }
        }


        /// <summary>
        /// A Value with no case below leaves from and to as they were last assigned, so for such a
        /// type the setters' values survive, adjusted only by the whole-day step at the end.
        /// </summary>
        protected void SetFromToValues()
        {
            DateTime today = (_TodayProvider != null) ? _TodayProvider.Today : DateTime.Today;
            
            switch (Value)
            {
                case CalendarFilterType.None:

                    // This is the widest range: from 1 January 1800 up to DateTime.MaxValue.
                    from = new DateTime(1800, 01, 01);
                    to = DateTime.MaxValue;
                    
                    break;

                case CalendarFilterType.Yesterday:

                    from = today.AddDays(-1);
                    to = today.AddDays(-1);
                    break;


                case CalendarFilterType.Today:
                    
                    from = today;
                    to = today;

                    break;


                case CalendarFilterType.PreviousWeek:

                    // Weeks run Monday to Sunday, and DayOfWeek counts Sunday as 0. On a Wednesday
                    // (3) the offset is 1 - 3 - 7 = -9, which lands on Monday of the week before.
                    // Sunday needs its own branch because the formula would give +1 - 7 = -6 and
                    // stay in the current week, so it uses -13 instead.
                    if (today.DayOfWeek != DayOfWeek.Sunday)
                        from = today.AddDays(1 - (int)today.DayOfWeek - 7);
                    else
                        from = today.AddDays(-6 - 7);

                    to = from.AddDays(6);

                    break;


                case CalendarFilterType.ActualWeek:

                    // For the same Monday-to-Sunday week containing today: on a Wednesday the
                    // offset is 1 - 3 = -2. On a Sunday it is -6, because Sunday is 0 and the
                    // formula would give the following Monday.
                    if (today.DayOfWeek != DayOfWeek.Sunday)
                        from = today.AddDays(1 - (int)today.DayOfWeek);
                    else
                        from = today.AddDays(-6);

                    to = from.AddDays(6);

                    break;

                case CalendarFilterType.PreviousMonth:

                    // tmp is the first day of this month. One month back gives the start of the
                    // previous month, and the day before tmp gives its last day. For 15 March this
                    // is 1 to 28 February, or 29 in a leap year.
                    var tmp = new DateTime(today.Year, today.Month, 1);
                    
                    from = tmp.AddMonths(-1);
                    to = tmp.AddDays(-1);
                    break;

                case CalendarFilterType.ActualMonth:

                    from = new DateTime(today.Year, today.Month, 1);
                    to = new DateTime(today.Year, today.Month, DateTime.DaysInMonth(today.Year, today.Month));

                    break;


                case CalendarFilterType.PreviousYear:

                    from = new DateTime(today.Year - 1, 1, 1);
                    to = new DateTime(from.Year, 12, 31);
                    break;

                case CalendarFilterType.ActualYear:

                    from = new DateTime(today.Year, 1, 1);
                    to = new DateTime(today.Year, 12, 31);

                    break;

                case CalendarFilterType.SamePeriodMonthPreviousMonth:

                    // This runs from the 1st of the previous month to today's day number, capped
                    // at that month's length. On 31 March the cap applies and the range is 1 to 28
                    // February (29 in a leap year).
                    var tmp2 = new DateTime(today.Year, today.Month, 1);

                    from = tmp2.AddMonths(-1);
                    int days = DateTime.DaysInMonth(from.Year, from.Month);
                    to = new DateTime(from.Year, from.Month, (days >= today.Day) ? today.Day : days);
                    break;


                case CalendarFilterType.SamePeriodMonthPreviousYear:

                    // This is the same clamped span in the same month a year earlier. On 29
                    // February it ends on 28 February of the year before.
                    var tmp3 = new DateTime(today.Year, today.Month, 1);

                    from = tmp3.AddYears(-1);
                    int days2 = DateTime.DaysInMonth(from.Year, from.Month);
                    to = new DateTime(from.Year, from.Month, (days2 >= today.Day) ? today.Day : days2);
                    break;

                case CalendarFilterType.SameMonthPreviousYear:

                    from = new DateTime(today.Year - 1, today.Month, 1);
                    to = new DateTime(from.Year, from.Month, DateTime.DaysInMonth(from.Year, from.Month));
                    break;


                case CalendarFilterType.SameDayPreviousYear:

                    // DateTime.AddYears moves 29 February to 28 February when the target year is
                    // not a leap year.
                    from = today.AddYears(-1);
                    to = from;
                    break;


                case CalendarFilterType.FirstSemester:

                    from = new DateTime(today.Year, 1, 1);
                    to = new DateTime(today.Year, 6, DateTime.DaysInMonth(today.Year, 6));
                    break;


                case CalendarFilterType.SecondSemester:

                    from = new DateTime(today.Year, 7, 1);
                    to = new DateTime(today.Year, 12, 31);

                    break;


                // Quarters are fixed three-month blocks of the current year. Semesters split the
                // year at the end of June.
                case CalendarFilterType.FirstQuarter:

                    from = new DateTime(today.Year, 1, 1);
                    to = new DateTime(today.Year, 3, DateTime.DaysInMonth(today.Year, 3));
                    break;


                case CalendarFilterType.SecondQuarter:

                    from = new DateTime(today.Year, 4, 1);
                    to = new DateTime(today.Year, 6, DateTime.DaysInMonth(today.Year, 6));
                    break;


                case CalendarFilterType.ThirdQuarter:

                    from = new DateTime(today.Year, 7, 1);
                    to = new DateTime(today.Year, 9, DateTime.DaysInMonth(today.Year, 9));
                    break;


                case CalendarFilterType.FourthQuarter:

                    from = new DateTime(today.Year, 10, 1);
                    to = new DateTime(today.Year, 12, 31);
                    break;

                case CalendarFilterType.Last2Years:
                    
                    // The current year counts as one of the N. In year Y, Last2Years runs from 1
                    // January of Y-1 to 31 December of Y.
                    from = new DateTime(today.Year - 1, 1, 1);
                    to = new DateTime(today.Year, 12, 31);
                    break;
                
                case CalendarFilterType.Last3Years:
                    
                    from = new DateTime(today.Year - 2, 1, 1);
                    to = new DateTime(today.Year, 12, 31);
                    break;

                case CalendarFilterType.Last4Years:
                    
                    from = new DateTime(today.Year - 3, 1, 1);
                    to = new DateTime(today.Year, 12, 31);
                    break;

                case CalendarFilterType.Last5Years:
                    
                    from = new DateTime(today.Year - 4, 1, 1);
                    to = new DateTime(today.Year, 12, 31);
                    break;

                // The last N days end today, today included.
                case CalendarFilterType.Last7Days:

                    from = today.AddDays(-6);
                    to = today;
                    break;

                case CalendarFilterType.Last30Days:

                    // The offset is -29, not -30, because today is one of the 30 days.
                    from = today.AddDays(-29);
                    to = today;
                    break;
            }

            // Every branch sets only dates, so this step makes the range cover whole days, from
            // 00:00:00 on the first day to 23:59:59 on the last. Even when from equals to, the
            // range still spans that entire day.
            from = new DateTime(from.Year, from.Month, from.Day, 0, 0, 0);
            to = new DateTime(to.Year, to.Month, to.Day, 23, 59, 59);

        }

    }

    public class TodayProvider : ITodayProvider
    {
        private DateTime _Today;

        public TodayProvider(DateTime aDateTime)
        {
            Today = aDateTime;
        }

        public DateTime Today
        {
            get { return _Today; }
            set { _Today = value; }
        }
    }

    public interface ITodayProvider
    {
        DateTime Today { get; set; }
    }

    #endregion

}
