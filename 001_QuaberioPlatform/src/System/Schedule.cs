using System;
using System.Collections.Generic;
using System.Linq;

using Quaberio.Platform;

namespace Quaberio.Platform.System
{
    /// <summary>
    /// Representa la programación de un horario laboral.
    /// </summary>
    public class Schedule
    {
        /// <summary>
        /// Obtiene o establece el horario para cada día de la semana.
        /// </summary>
        public Dictionary<DayOfWeek, ScheduleDay> Days { get; set; }

        /// <summary>
        /// Obtiene o establece si los días feriados se encuentran deshabilitados.
        /// </summary>
        public bool EnableHolidays { get; set; }

        public Schedule()
        {
            Days = new Dictionary<DayOfWeek, ScheduleDay>();
        }

        public static Schedule GetDefaultSchedule()
        {
            var schedule = new Schedule();

            // Every DayOfWeek gets an entry. Weekends have no ranges, so they are never in
            // schedule.
            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
            {
                var scheduleDay = new ScheduleDay();

                switch (day)
                {
                    case DayOfWeek.Sunday:
                    case DayOfWeek.Saturday:
                        break;
                    default:
                        // Weekdays run from 08:00 to 19:00, and both limits count as in schedule.
                        scheduleDay.Ranges.Add(new TimeRange(new TimeSpan(8, 00, 00), new TimeSpan(19, 00, 00)));
                        break;
                }

                schedule.Days.Add(day, scheduleDay);
            }

            schedule.EnableHolidays = true;

            return schedule;
        }

        /// <summary>
        /// Obtiene si el valor asignado por paramétro se encuentra en el horario laboral.
        /// </summary>
        /// <param name="value">Un <see cref="DateTime" /> con el valor a comprobar.</param>
        /// <returns>Si el valor pèrtenece al horario, devuelve un <b>Boolean</b> con el valor <b>true</b>; sino <b>false</b>.</returns>
        public bool IsInSchedule(DateTime value)
        {
            // Only the time of day is kept; the date and Kind of value are not used and no
            // time-zone conversion is made.
            var time = new TimeSpan(0, value.Hour, value.Minute, value.Second, value.Millisecond);

            // A day with no entry in Days is out of schedule.
            return Days.Any(d => d.Key == value.DayOfWeek && d.Value.IsInDay(time));
        }
    }
}
