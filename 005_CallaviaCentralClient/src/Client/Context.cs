/*
 * HaveNetConnection pings the central and turns any failure, whether network or a non-OK response,
 * into a logged warning and false.
 */
using System;

namespace Callavia.Central.Client
{
    public static class Context
    {
        /// <summary>
        /// Indica si la central responde.
        /// </summary>
        public static bool HaveNetConnection()
        {
            try
            {
                return CentralApi.Enviar<bool>("ping", null);
            }
            catch (Exception ex)
            {
                Logger.Log.Warn("Sin conexión con la central", ex);
                return false;
            }
        }
    }
}
