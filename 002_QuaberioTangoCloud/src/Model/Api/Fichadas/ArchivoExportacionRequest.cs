/*
 * Request that carries only a From and To date range.
 */
using System;

namespace Quaberio.TangoCloud.Model.Api.Fichadas
{
    public class ArchivoExportacionRequest
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }
}
