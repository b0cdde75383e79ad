/*
 * Keeps one connection object per configured Tango system, keyed by HL number and cached in a
 * static dictionary so every caller gets the same instance. Get builds an instance from the
 * tangoSystems section and the authentication provider type named in settings. The company list is
 * loaded lazily: the Empresas property calls Login on first use, and LogOut clears it so the next
 * use logs in again. ConnStrEmpresa takes a company from that list, opens a provider session,
 * reads its connection string and logs that session out before it returns or throws.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Callavia.Central.Client.Configuration;
using Quaberio.Platform.Configuration;
using Quaberio.Platform.Diagnostics;
using Quaberio.Platform.Security;
using Quaberio.Platform.System;

namespace Callavia.Central.Client
{
    /// <summary>
    /// Conexión con un sistema Tango (número de llave HL) a través del proveedor de autenticación
    /// que nombra el setting AuthenticationProvider. Una instancia por sistema.
    /// </summary>
    public class AxConnectionManager
    {
        /// <summary>
        /// Access is guarded by locking this dictionary, so concurrent Get calls for the same HL
        /// number build and store a single instance.
        /// </summary>
        private static readonly Dictionary<string, AxConnectionManager> instancias = new Dictionary<string, AxConnectionManager>();

        private readonly TangoSystemElement sistema;
        private readonly IAuthenticationProvider proveedor;
        private IList<Quaberio.Platform.Security.ICompany> empresas;

        private AxConnectionManager(TangoSystemElement sistema)
        {
            this.sistema = sistema;
            // Each instance creates its own provider from the type name in the setting, so systems
            // do not share a provider object.
            proveedor = (IAuthenticationProvider)TypeExtension.CreateInstance(HelperAppSettings.GetValue("AuthenticationProvider"));
        }

        /// <summary>
        /// The section is fetched through ConfigurationManager on each use rather than kept in a
        /// field.
        /// </summary>
        private static TangoSystemsSection Seccion => (TangoSystemsSection)ConfigurationManager.GetSection("tangoSystems");

        /// <summary>
        /// Números de llave de los sistemas configurados.
        /// </summary>
        public static IEnumerable<string> ObtenerSistemas()
        {
            // Returns a materialized list of the Id of every configured element, in configuration
            // order.
            return Seccion.Sistemas.Cast<TangoSystemElement>().Select(x => x.Id).ToList();
        }

        public static AxConnectionManager Get(string hlNumber)
        {
            lock (instancias)
            {
                if (!instancias.TryGetValue(hlNumber, out var instancia))
                {
                    // An unknown HL number throws before anything is added, so a later call for it
                    // looks the section up again.
                    var sistema = Seccion.Sistemas[hlNumber] ?? throw new Exception($"El sistema {hlNumber} no está configurado");
                    instancia = new AxConnectionManager(sistema);
                    instancias.Add(hlNumber, instancia);
                }
                return instancia;
            }
        }

        /// <summary>
        /// Valida el usuario del sistema y guarda sus empresas.
        /// </summary>
        public bool Login()
        {
            // On success only the company list is kept; the other out value is discarded. On
            // failure the error text is logged and false is returned, leaving empresas as it was.
            if (proveedor.AuthenticateUser(sistema.Id, sistema.User, sistema.Password, sistema.Terminal, out var lista, out _, out var error))
            {
                empresas = lista;
                return true;
            }
            Logger.Log.Error($"No se pudo ingresar al sistema {sistema.Id}: {error?.Message}");
            return false;
        }

        /// <summary>
        /// Olvida las empresas. ConnStrEmpresa cierra cada sesión que abre, así que no queda
        /// ninguna abierta.
        /// </summary>
        public bool LogOut()
        {
            // With empresas null, the next read of Empresas logs in again and reloads the list.
            empresas = null;
            return true;
        }

        public IEnumerable<Callavia.AstorTango.Model.ICompany> ObtenerEmpresas()
        {
            // Returns a new list on each call, copying ID into Id and Name into Name.
            return Empresas.Select(x => new Callavia.AstorTango.Model.Company { Id = x.ID, Name = x.Name }).ToList();
        }

        /// <summary>
        /// Cadena de conexión de la empresa id: ingresa a la empresa, lee la sesión y sale.
        /// </summary>
        public string ConnStrEmpresa(int id)
        {
            // Los servicios usan el mismo sistema desde varias tareas a la vez.
            lock (this)
            {
                // The lookup uses the list cached at login, so a company added to the system later
                // is not found until LogOut clears the cache.
                var empresa = Empresas.FirstOrDefault(x => x.ID == id) ?? throw new Exception($"La empresa {id} no existe en el sistema {sistema.Id}");
                IAstorError error;
                if (!proveedor.Login(sistema.Id, sistema.User, sistema.Password, sistema.Terminal, empresa.Name, out var descriptor, out error))
                {
                    throw new Exception($"No se pudo ingresar a la empresa {empresa.Name}: {error?.Message}");
                }
                try
                {
                    // Passed by ref as null; whatever the provider fills in is not used.
                    object[,] permisos = null;
                    if (!proveedor.GetSessionInfo(descriptor, ref permisos, out _, out var connectionString, out _, out error))
                    {
                        throw new Exception($"No se pudo leer la sesión de la empresa {empresa.Name}: {error?.Message}");
                    }
                    return connectionString;
                }
                finally
                {
                    // Runs both when the connection string is returned and when the exception
                    // above is thrown; if the login itself fails, the throw happens before the try
                    // and there is no session to close.
                    proveedor.Logout(descriptor, out _);
                }
            }
        }

        public string GetServerDirectory()
        {
            return sistema.ServerDirectory;
        }

        public string GetClientDirectory()
        {
            return sistema.ClientDirectory;
        }

        public TangoXmlParams GetXmlParams()
        {
            // Paths hang off the server directory: with serverDirectory "D:\Tango" they are
            // "D:\Tango\XML_In", "D:\Tango\XML" and "D:\Tango\HISTORICO".
            return new TangoXmlParams
            {
                HlNumber = sistema.Id,
                XmlInPath = Path.Combine(sistema.ServerDirectory, "XML_In"),
                XmlPath = Path.Combine(sistema.ServerDirectory, "XML"),
                HistoricoPath = Path.Combine(sistema.ServerDirectory, "HISTORICO")
            };
        }

        private IList<Quaberio.Platform.Security.ICompany> Empresas
        {
            get
            {
                // A failed lazy login throws here, so callers get an exception instead of an empty
                // company list.
                if (empresas == null && !Login())
                {
                    throw new Exception($"No se pudo ingresar al sistema {sistema.Id}");
                }
                return empresas;
            }
        }
    }
}
