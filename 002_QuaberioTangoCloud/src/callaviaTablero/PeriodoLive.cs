/*
 * Lists live period choices without explicit values, so each member's number is its position,
 * starting with drAyer at 0.
 */
namespace Quaberio.TangoCloud.callaviaTablero
{
    public enum PeriodoLive
    {
        /// <summary>
        /// Inserting or reordering members shifts every later number; drCustom, for example, is
        /// currently 21.
        /// </summary>
        drAyer,
        drHoy,
        drManiana,
        drSemanaAnterior,
        drSemanaActual,
        drSemanaActualHastaHoy,
        drSemanaProxima,
        drSemestreUltimo,
        drMesAnterior,
        drMesActual,
        drMesActualHastaHoy,
        drMesProximo,
        drMismoPeriodoMesAnterior,
        drMismoPeriodoMesAnioAnterior,
        drMismoMesAnioAnterior,
        drAnioAnterior,
        drAnioActual,
        drAnioActualHastaHoy,
        drAnioProximo,
        drMismoPeriodoAnioAnterior,
        drNotope,
        drCustom,
        drInicioSemana,
        drInicioMes,
        drInicioAnio,
        drFinMesAnterior,
        drFechaFutura,
        drUltimos12Meses,
        drUltimos3Anios,
        drUltimos5Anios,
        /// <summary>
        /// drUltimos10Anios is the last member, with value 30.
        /// </summary>
        drUltimos10Anios
    }
}
