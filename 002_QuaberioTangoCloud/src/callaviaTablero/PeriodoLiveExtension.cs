/*
 * Extension methods on PeriodoLive that check whether a period is accepted and give its bounds
 * around a supplied date. StartPeriod and EndPeriod do not shift the date, so for drMesAnterior or
 * drAnioAnterior the caller must pass a date already inside that earlier month or year.
 */
using System;

namespace Quaberio.TangoCloud.callaviaTablero
{
    public static class PeriodoLiveExtension
    {
        /// <summary>
        /// Six periods return true, and any other value falls through to false.
        /// </summary>
        public static bool IsValidForHistoric(this PeriodoLive periodoLive)
        {
            switch (periodoLive)
            {
                case PeriodoLive.drAyer:
                case PeriodoLive.drHoy:
                case PeriodoLive.drMesActual:
                case PeriodoLive.drMesAnterior:
                case PeriodoLive.drAnioActual:
                case PeriodoLive.drAnioAnterior:
                    
                    return true;
            }

            return false;
        } 


        /// <summary>
        /// Day periods return the date unchanged. Month periods return the 1st of the date's month,
        /// and year periods return 1 January of its year.
        /// </summary>
        public static DateTime StartPeriod(this PeriodoLive period, DateTime date)
        {
            switch (period)
            {
                case PeriodoLive.drAyer:
                case PeriodoLive.drHoy:
                    return date;

                case PeriodoLive.drMesActual:
                case PeriodoLive.drMesAnterior:
                    return new DateTime(date.Year, date.Month, 1);


                case PeriodoLive.drAnioActual:
                case PeriodoLive.drAnioAnterior:
                    return new DateTime(date.Year, 1, 1);

                default:
                    throw new Exception("Error al calcular el periodo inicial");
            }
        }


        /// <summary>
        /// The month and year ends are exclusive, the first day after the period: 15 March with
        /// drMesActual gives 1 April. For day periods the end equals the start.
        /// </summary>
        public static DateTime EndPeriod(this PeriodoLive period, DateTime date)
        {
            switch (period)
            {
                case PeriodoLive.drAyer:
                case PeriodoLive.drHoy:
                    return date;

                case PeriodoLive.drMesActual:
                case PeriodoLive.drMesAnterior:
                    return new DateTime(date.Year, date.Month, 1).AddMonths(1);


                case PeriodoLive.drAnioActual:
                case PeriodoLive.drAnioAnterior:
                    return new DateTime(date.Year, 1, 1).AddYears(1);

                // Any period rejected by IsValidForHistoric also throws here.
                default:
                    throw new Exception("Error al calcular el periodo final");
            }
        }

    }
}
