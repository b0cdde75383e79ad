using System;

namespace Quaberio.Platform.System
{
    public class AxTimeZoneHelper
    {
        public static DateTime GetDateTime(int? RawOffset, int? DstOffset)
        {
            DateTime utc = DateTime.UtcNow;
            // The time is cut to whole seconds and marked Unspecified because the shifted value is
            // no longer UTC.
            DateTime utcTrunk = new DateTime(utc.Year, utc.Month, utc.Day, utc.Hour, utc.Minute, utc.Second, DateTimeKind.Unspecified);

            //Como la API de google no tiene en cuenta el valor de DST, si el día coincide
            //con Daylight saving time, se debería caer en el horario correcto, 
            //pero con el agregado de la hora de diferencia. 
            //ejemplo:
            //New york, la API google devuelve Raw 300 Dst 60, si es dia de DST
            //no debería corresponderle el Raw (-5), ya que esta apuntando al 
            //Eastern Time Zone y no al Eastern Daylight Saving Time Zone
            //por eso no convertimos la hora actual, le agregamos hora +

            int? TimeZoneOffset = RawOffset + DstOffset;

            // If either offset is null, the lifted sum is null and plain UTC is returned.
            if (!TimeZoneOffset.HasValue)
                return utcTrunk;

            // Offsets are in minutes, for example Raw -300 and Dst 60 give UTC minus 240 minutes.
            return utcTrunk.AddMinutes(TimeZoneOffset.Value);
        }
    }
}
