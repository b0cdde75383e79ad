/*
 * Holds one application's data: a numeric id, a realm, a name, a list of Manifiesto entries and
 * three boolean flags. Each property simply reads and writes its own backing field, and only the
 * constructor sets starting values.
 */
using System.Collections.Generic;

namespace Quaberio.TangoCloud.Model
{
    public class Aplicacion
    {
        private int _IdAplicacion;
        
        private string _Realm;
        private string _Nombre;
        private List<Manifiesto> _Manifiestos;
        private bool _CalculoEspacio;
        private bool _CanCreate;
        private bool _CanShow;

        /// <summary>
        /// Manifiestos starts as an empty list, so callers can add to it without a null check
        /// unless they replace it through the setter. IdAplicacion starts at -1 rather than the
        /// default 0, and all three flags start false.
        /// </summary>
        public Aplicacion()
        {
            Manifiestos = new List<Manifiesto>();
            IdAplicacion = -1;
            CalculoEspacio = false;
            CanCreate = false;
            CanShow = false;
        }


        public int IdAplicacion
        {
            get { return _IdAplicacion; }
            set { _IdAplicacion = value; }
        }

        public string Realm
        {
            get { return _Realm; }
            set { _Realm = value; }
        }

        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        public List<Manifiesto> Manifiestos
        {
            get { return _Manifiestos; }
            set { _Manifiestos = value; }
        }

        public bool CalculoEspacio
        {
            get { return _CalculoEspacio; }
            set { _CalculoEspacio = value; }
        }

        public bool CanCreate
        {
            get { return _CanCreate; }
            set { _CanCreate = value; }
        }

        public bool CanShow
        {
            get { return _CanShow; }
            set { _CanShow = value; }
        }
    }
}
