/*
 * Groups a Sistema, a License and lists of Empresa and Tenant into a single object. The
 * constructor assigns nothing, so both lists stay null until a caller sets them, and adding to
 * them before that throws a NullReferenceException.
 */
using System.Collections.Generic;
using Quaberio.TangoCloud.License;

namespace Quaberio.TangoCloud.Model
{
    public class InfoCallavia
    {
        private Sistema _Sistema;
        private License.License _License;
        private List<Empresa> _Empresas;
        private List<Tenant> _Tenants;

        public InfoCallavia()
        {
        }


        public Sistema Sistema
        {
            get { return _Sistema; }
            set { _Sistema = value; }
        }

        public License.License License
        {
            get { return _License; }
            set { _License = value; }
        }

        public List<Empresa> Empresas
        {
            get { return _Empresas; }
            set { _Empresas = value; }
        }

        public List<Tenant> Tenants
        {
            get { return _Tenants; }
            set { _Tenants = value; }
        }




    }
}
