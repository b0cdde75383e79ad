/*
 * Holds an indicator Guid, an integer error code and an optional pair of nullable dates. The
 * constructor sets the Guid to Guid.Empty and IdErrorEnum to 0, and both dates stay null until
 * set.
 */
using System;

namespace Quaberio.TangoCloud.callaviaTablero
{
    public class PaquetesProcesadosModel
    {


        public PaquetesProcesadosModel()
        {
            IdIndicadorTierraLive = Guid.Empty;
            IdErrorEnum = 0;
        }


        public Guid IdIndicadorTierraLive { get; set; }

        public int IdErrorEnum { get; set; }

        public DateTime? FechaDataDesde { get; set; }

        public DateTime? FechaDataHasta { get; set; }

    }
}
