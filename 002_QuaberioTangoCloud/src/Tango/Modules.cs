/*
 * Module ids fall into two explicit numeric groups: small values first, then values from 10002
 * upward.
 */
namespace Quaberio.TangoCloud.Tango
{
    public enum Modules
    {
        ContabilidadAstorTango  = 6,
        SueldosAstorTango = 8,
        ProcesosGenerales = 11,
        Activofijo = 22,
        AdministradorGeneralAstorTango = 50,
        AdministradorAstorTango = 51,

        /// <summary>
        /// Members from here on are the only ones above 10000, and they are listed in ascending
        /// order.
        /// </summary>
        Stock = 10002,
        Compras = 10003,
        Tesorería = 10005,
        Cashflow = 10006,
        Contabilidad = 10007,
        Sueldos = 10008,
        LiquidadordeIVA = 10011,
        Estadoscontables = 10012,
        Ventas = 10023
    }
}
