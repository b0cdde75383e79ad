namespace Quaberio.TangoCloud.Application
{
    /// <summary>
    /// The values are application ids, matched against CloudApplication.Id; ids 2 to 5 have no
    /// member.
    /// </summary>
    public enum CloudApplicationEnum
    {
        AxWebCustomers = 1,
        CallaviaReportes = 6,
        CallaviaFichadas = 7,
        CallaviaDelivery = 8,
        CallaviaPedidos = 9,
        CallaviaNotificaciones = 10,
        CallaviaUpdate = 11,
        CallaviaTablero = 12,
        CallaviaBackup = 13,
        CallaviaCobranzas = 14,
        CallaviaTiendas = 15,
        /// <summary>
        /// The value 16 is the id used for Seltemex; renumbering breaks existing ids.
        /// </summary>
        Seltemex = 16
    }

    public enum ClientAppEnum
    {
        TangoGestion = 1,
        NotificacionesMobile = 2,
        TableroMobile = 3,
        FichadorManual = 4,
        TangoSync = 5
    }
}
