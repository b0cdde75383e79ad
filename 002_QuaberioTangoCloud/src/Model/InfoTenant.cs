using Quaberio.TangoCloud.License;

namespace Quaberio.TangoCloud.Model
{
    /// <summary>
    /// Datos del Tenant que se van a persistir y/o consultar a Callavia.
    /// 
    /// Posee informacion de la Aplicacion instalada en el tenant,
    /// aunque puedan haber varias en el mismo momento, en este momento tomamos como información
    /// relevante la primera que aparece en la lista
    /// </summary>
    public class InfoTenant
    {
        private Aplicacion _Aplicacion;
        private Sistema _Sistema;
        private Empresa _Empresa;
        private Tenant _Tenant;
        private License.License _License;

        public InfoTenant()
        {
        }


        public Aplicacion Aplicacion
        {
            get { return _Aplicacion; }
            set { _Aplicacion = value; }
        }

        public Sistema Sistema
        {
            get { return _Sistema; }
            set { _Sistema = value; }
        }

        public Empresa Empresa
        {
            get { return _Empresa; }
            set { _Empresa = value; }
        }

        public Tenant Tenant
        {
            get { return _Tenant; }
            set { _Tenant = value; }
        }

        public License.License License
        {
            get { return _License; }
            set { _License = value; }
        }

    }
}
