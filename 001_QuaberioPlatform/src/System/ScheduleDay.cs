using System;
using System.Collections.Generic;
using System.Linq;

using Quaberio.Platform;

namespace Quaberio.Platform.System
{
    /// <summary>
    /// Representa un tipo de programación laboral de un día.
    /// </summary>
    public class ScheduleDay
    {
        /// <summary>
        /// Obtiene o establece si la programación abarca el día completo. No requiere asignar los rangos horarios.
        /// </summary>
        public bool AllDay { get; set; }

        /// <summary>
        /// Obtiene o establece los rangos horario por día.
        /// </summary>
        public List<TimeRange> Ranges { get; set; }

        /// <summary>
        /// Inicializa una nueva instacia de la clase <see cref="ScheduleDay"/>.
        /// </summary>
        public ScheduleDay()
        {
            AllDay = false;
            Ranges = new List<TimeRange>();
        }

        /// <summary>
        /// Obtiene si el valor asignado por paramétro se encuentra en algún rango horario configurado.
        /// </summary>
        /// <param name="value">Un <see cref="TimeSpan" /> con el valor a comprobar.</param>
        /// <returns>Si el valor pèrtenece a la rango, devuelve un <b>Boolean</b> con el valor <b>true</b>; sino <b>false</b>.</returns>
        public bool IsInDay(TimeSpan value)
        {
            // AllDay wins over Ranges; with no ranges and AllDay false, every time is out of the
            // day.
            return AllDay || Ranges.Any(r => r.IsInRange(value, true));
        }
    }
}
