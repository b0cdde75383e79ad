/*
 * Holds one internal name and one public name per cloud app, and each pair is assigned in one app
 * constructor. InfoCloudApplication.GetApplication(string) matches the internal name exactly and
 * case-sensitively, while GetApplicationPublicName returns the public name. Editing a string here
 * therefore changes both name lookups and the text that is displayed.
 */
namespace Quaberio.TangoCloud.Application
{
    public static class Constants
    {
        /// <summary>
        /// The internal name is English while the public name is Spanish, so a lookup by name needs
        /// Customers and not Clientes.
        /// </summary>
        public const string AX_CUSTOMERS_INTERNAL_NAME = "Customers";
        public const string AX_CUSTOMERS_PUBLIC_NAME = "Web de clientes";

        /// <summary>
        /// From here through Tiendas, each public name is the internal name with a callavia prefix,
        /// so Reportes becomes callavia Reportes.
        /// </summary>
        public const string AX_REPORTES_INTERNAL_NAME = "Reportes";
        public const string AX_REPORTES_PUBLIC_NAME = "callavia Reportes";

        public const string AX_DELIVERY_INTERNAL_NAME = "Delivery";
        public const string AX_DELIVERY_PUBLIC_NAME = "callavia Delivery";

        public const string AX_FICHADAS_INTERNAL_NAME = "Fichadas";
        public const string AX_FICHADAS_PUBLIC_NAME = "callavia Fichadas";

        public const string AX_PEDIDOS_INTERNAL_NAME = "Pedidos";
        public const string AX_PEDIDOS_PUBLIC_NAME = "callavia Pedidos";

        public const string AX_NOTIFICACIONES_INTERNAL_NAME = "Notificaciones";
        public const string AX_NOTIFICACIONES_PUBLIC_NAME = "callavia Notificaciones";

        public const string AX_UPDATE_INTERNAL_NAME = "Update";
        public const string AX_UPDATE_PUBLIC_NAME = "callavia Update";

        public const string AX_TABLERO_INTERNAL_NAME = "Tablero";
        public const string AX_TABLERO_PUBLIC_NAME = "callavia Tablero";

        public const string AX_BACKUP_INTERNAL_NAME = "Backup";
        public const string AX_BACKUP_PUBLIC_NAME = "callavia Backup";

        public const string AX_COBRANZAS_INTERNAL_NAME = "Cobranzas";
        public const string AX_COBRANZAS_PUBLIC_NAME = "callavia Cobranzas";

        public const string AX_TIENDAS_INTERNAL_NAME = "Tiendas";
        public const string AX_TIENDAS_PUBLIC_NAME = "callavia Tiendas";

        public const string AX_SELTEMEX_INTERNAL_NAME = "Seltemex";
        /// <summary>
        /// Seltemex uses the same text for its internal and public name.
        /// </summary>
        public const string AX_SELTEMEX_PUBLIC_NAME = "Seltemex";
    }
}
