/*
 * Holds one company's data: a numeric IdEmpresa, a separate string IdEmpresaTango, a name, a web
 * page, a FechaAlta date and an active flag. The constructor sets nothing, so until they are
 * assigned the strings are null, FechaAlta is DateTime.MinValue and Activo is false.
 */
using System;

namespace Quaberio.TangoCloud.Model
{
    public class Empresa
    {
        private int _IdEmpresa;
        private string _IdEmpresaTango;
        private string _Nombre;
        private string _PaginaWeb;
        private DateTime _FechaAlta;
        private bool _Activo;

        public Empresa()
        {
        }


        public int IdEmpresa
        {
            get { return _IdEmpresa; }
            set { _IdEmpresa = value; }
        }

        public string IdEmpresaTango
        {
            get { return _IdEmpresaTango; }
            set { _IdEmpresaTango = value; }
        }

        public string Nombre
        {
            get { return _Nombre; }
            set { _Nombre = value; }
        }

        public string PaginaWeb
        {
            get { return _PaginaWeb; }
            set { _PaginaWeb = value; }
        }

        public DateTime FechaAlta
        {
            get { return _FechaAlta; }
            set { _FechaAlta = value; }
        }

        public bool Activo
        {
            get { return _Activo; }
            set { _Activo = value; }
        }
    }
}
