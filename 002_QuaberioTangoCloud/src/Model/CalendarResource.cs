/*
 * Gives a Spanish display label for each CalendarFilterType. It casts the enum value to int and
 * uses that number as an index into a fixed array of 26 labels, so the array's order must match
 * the enum's numbering.
 */
namespace Quaberio.TangoCloud.Model
{
    public class CalendarResource
    {
        public CalendarResource() { }

        /// <summary>
        /// Position n is the label for the CalendarFilterType whose numeric value is n. Inserting
        /// or reordering entries moves every later label.
        /// </summary>
        private static readonly string[] _SpanishOptions = 
                                        {
                                            "Ninguno",
                                            "Configurar rango de fechas",
                                            "Ayer",
                                            "Hoy",
                                            "Semana anterior",
                                            "Semana actual",
                                            "Mes pasado",
                                            "Este mes",
                                            "Año pasado",
                                            "Este año",
                                            "Mismo período mes anterior",
                                            "Mismo período mes pasado",
                                            "Mismo mes año pasado",
                                            "Mismo día año pasado",
                                            "Primer Semestre",
                                            "Segundo Semestre",
                                            "Primer Cuatrimestre",
                                            "Segundo Cuatrimestre",
                                            "Tercer Cuatrimestre",
                                            "Cuarto Cuatrimestre",
                                            "Últimos dos años",
                                            "Últimos tres años",
                                            "Últimos cuatro años",
                                            "Últimos cinco años",
                                            "Últimos 7 días",
                                            "Últimos 30 días"
                                        };
        
        public static string Spanish(CalendarFilterType option)
        {

            // There is no range check: a value below 0 or above 25 throws IndexOutOfRangeException
            // from the array access.
            int optionIndex = (int) option;

            return _SpanishOptions[optionIndex];
        }

    }


}
