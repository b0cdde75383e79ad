// Stand-in for the Tango/Astor host (not available here): answers the authentication calls from
// an XML data file (appSetting TangoHostData) with the systems by HL number, their users and their
// companies. Each company database is a SQLite file that is created, when missing, with the
// host's PARAMETRO table (branch number) and the UDE rows listed in the data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Mono.Data.Sqlite;
using Quaberio.Platform.Configuration;
using Quaberio.Platform.Diagnostics;
using Quaberio.Platform.Security;

namespace TangoHost
{
    public class AuthenticationProvider : IAuthenticationProvider
    {
        private static readonly Dictionary<string, XElement> sesiones = new Dictionary<string, XElement>();

        public string AuthenticationType => "TangoHost";

        public bool IntegratedSecurity => false;

        public bool AuthenticateUser(string hlNumber, string username, string password, string terminal, out IList<ICompany> companies, out IUser user, out IAstorError error)
        {
            companies = null;
            user = null;
            var sistema = Validar(hlNumber, username, password, out error);
            if (sistema == null)
            {
                return false;
            }
            companies = sistema.Elements("empresa")
                .Select(x => (ICompany)new Company { ID = (int)x.Attribute("id"), Name = (string)x.Attribute("nombre") }).ToList();
            user = new User { ID = username, Name = username };
            return true;
        }

        public bool Login(string hlNumber, string username, string password, string terminal, string company, out string clientDescriptor, out IAstorError error)
        {
            clientDescriptor = null;
            var empresa = Validar(hlNumber, username, password, out error)?.Elements("empresa").FirstOrDefault(x => (string)x.Attribute("nombre") == company);
            if (empresa == null)
            {
                error = error ?? new AstorError { ID = 2, Message = $"La empresa {company} no existe" };
                return false;
            }
            clientDescriptor = Guid.NewGuid().ToString();
            lock (sesiones)
            {
                sesiones.Add(clientDescriptor, empresa);
            }
            return true;
        }

        public bool Logout(string clientDescriptor, out IAstorError error)
        {
            error = null;
            lock (sesiones)
            {
                return sesiones.Remove(clientDescriptor);
            }
        }

        public bool RegisterApp(string clientDescriptor, int attrID, out IAstorError error)
        {
            throw new NotSupportedException("El host de prueba no registra aplicaciones");
        }

        public bool UnregisterApp(string clientDescriptor, int attrID, out IAstorError error)
        {
            throw new NotSupportedException("El host de prueba no registra aplicaciones");
        }

        /// <summary>
        /// La cadena de conexión de la empresa de la sesión (la misma para SqlClient y OleDB).
        /// </summary>
        public bool GetSessionInfo(string clientDescriptor, ref object[,] permissions, out string connectionStringOleDB, out string connectionStringSqlClient, out string countryCode, out IAstorError error)
        {
            connectionStringOleDB = connectionStringSqlClient = countryCode = null;
            error = null;
            XElement empresa;
            lock (sesiones)
            {
                if (!sesiones.TryGetValue(clientDescriptor, out empresa))
                {
                    error = new AstorError { ID = 3, Message = "Sesión inexistente" };
                    return false;
                }
            }
            connectionStringOleDB = connectionStringSqlClient = "Data Source=" + CrearBase(empresa);
            countryCode = "AR";
            return true;
        }

        private static XElement Validar(string hlNumber, string username, string password, out IAstorError error)
        {
            error = null;
            var sistema = XDocument.Load(HelperAppSettings.GetValue("TangoHostData")).Root.Elements("sistema")
                .FirstOrDefault(x => (string)x.Attribute("hl") == hlNumber);
            if (sistema == null)
            {
                error = new AstorError { ID = 1, Message = $"El sistema {hlNumber} no existe" };
            }
            else if (!sistema.Elements("usuario").Any(x => (string)x.Attribute("nombre") == username && (string)x.Attribute("password") == password))
            {
                error = new AstorError { ID = 1, Message = $"Usuario o contraseña inválidos para {username}" };
                sistema = null;
            }
            return sistema;
        }

        /// <summary>
        /// Crea la base de la empresa si no existe, con PARAMETRO y sus UDE.
        /// </summary>
        private static string CrearBase(XElement empresa)
        {
            var archivo = Path.GetFullPath((string)empresa.Attribute("base"));
            if (!File.Exists(archivo))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(archivo));
                using (var connection = new SqliteConnection("Data Source=" + archivo))
                {
                    connection.Open();
                    Ejecutar(connection, "CREATE TABLE PARAMETRO (NroSucursal INTEGER)");
                    Ejecutar(connection, "INSERT INTO PARAMETRO (NroSucursal) VALUES (@valor)", (int)empresa.Attribute("nroSucursal"));
                    if (empresa.Elements("ude").Any())
                    {
                        Ejecutar(connection, "CREATE TABLE TnUde (Id INTEGER PRIMARY KEY AUTOINCREMENT, DataInput TEXT, Operacion TEXT, PedidoPaquete TEXT, Resultado TEXT, TipoTarea TEXT)");
                    }
                    foreach (var ude in empresa.Elements("ude"))
                    {
                        Ejecutar(connection, "INSERT INTO TnUde (DataInput, Operacion, PedidoPaquete, TipoTarea) VALUES (@valor, @operacion, @pedido, @tipo)",
                            ude.Value.Trim(), (string)ude.Attribute("operacion"), (string)ude.Attribute("pedido"), (string)ude.Attribute("tipoTarea"));
                    }
                }
            }
            return archivo;
        }

        private static void Ejecutar(SqliteConnection connection, string sql, params object[] valores)
        {
            using (var command = new SqliteCommand(sql, connection))
            {
                var nombres = new[] { "@valor", "@operacion", "@pedido", "@tipo" };
                for (int i = 0; i < valores.Length; i++)
                {
                    command.Parameters.AddWithValue(nombres[i], valores[i]);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
