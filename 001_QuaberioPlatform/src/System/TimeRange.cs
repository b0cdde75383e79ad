using System;


namespace Quaberio.Platform.System
{
    /// <summary>
    /// Representa un tipado para el intervalo de tiempo de una programación horario.
    /// </summary>
    public class TimeRange
    {
        /// <summary>
        /// Obtiene o establece el valor inicial del rango.
        /// </summary>
        public TimeSpan Start { get; set; }

        /// <summary>
        /// Obtiene o establece el valor final del rango.
        /// </summary>
        public TimeSpan End { get; set; }

        /// <summary>
        /// Inicializa una nueva instancia de lca lase <see cref="TimeRange" />
        /// </summary>
        /// <param name="start">Un <see cref="TimeSpan" /> con el valor inicial del rango.</param>
        /// <param name="end">Un <see cref="TimeSpan" /> con el valor final del rango.</param>
        public TimeRange(TimeSpan start, TimeSpan end)
        {
            // Equal or reversed limits are rejected, so a range can't cross midnight or have zero
            // length.
            if (start >= end)
                throw new ArgumentException("El valor inicial de la hora debe ser menor al valor final.");

            Start = start;
            End = end;
        }

        /// <summary>
        /// Determina si el valor está dentro en el rango.
        /// </summary>
        /// <param name="value">Un <see cref="TimeSpan" /> con el valor.</param>
        /// <param name="containLimits">Un <see cref="Boolean" /> que determina si en el caso de tener el mismo valor inicial o final del rango.</param>
        /// <returns><b>true</b> si coincide el rango; sino <b>false</b>.</returns>
        public bool IsInRange(TimeSpan value, bool containLimits = true)
        {
            // A single time is checked as a zero-length range, so it's in range when Start <=
            // value <= End with limits included.
            return IsInRange(value, value, containLimits);
        }

        /// <summary>
        /// Determina si el rango se encuentra dentro de lo contenido en otro rango.
        /// </summary>
        /// <param name="range">Un <see cref="TimeRange" />.</param>
        /// <returns><b>true</b> si coincide el rango; sino <b>false</b>.</returns>
        public bool IsInRange(TimeRange range, bool containLimits = true)
        {
            // Checks that the given range lies fully inside this one, not just that they overlap.
            return IsInRange(range.Start, range.End, containLimits);
        }

        /// <summary>
        /// Determina si el rango se encuentra dentro de lo contenido en otro rango.
        /// </summary>
        /// <param name="start">Un <see cref="TimeSpan" /> con el valor inicio del rango.</param>
        /// <param name="end">Un <see cref="TimeSpan" /> con el valor final del rango.</param>
        /// <param name="containLimits">Un <see cref="Boolean" /> que determina si en el caso de tener el mismo valor inicial o final del rango.</param>
        /// <returns><b>true</b> si coincide el rango; sino <b>false</b>.</returns>
        public bool IsInRange(TimeSpan start, TimeSpan end, bool containLimits = true)
        {
            // containLimits true lets the range touch Start and End, for example 08:00-19:00
            // within 08:00-19:00. False needs both ends strictly inside.
            if (containLimits)
                return start >= Start && end <= End;
            return start > Start && end < End;
        }
    }
}
