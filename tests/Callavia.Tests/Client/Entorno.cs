/*
 * Builds an isolated environment for each client test and tears it down again. The constructor
 * creates a temporary folder and copies the host sample XML and the console executable into its
 * Tango/Server subfolder. It then writes the actors JSON and makes the folder the current
 * directory. Next it starts the central server on a free loopback port, points the CentralUrl
 * appSetting at it and reloads AppConfig. Dispose stops the server, logs both managers out,
 * restores the directory and deletes the folder. Parallel runs are disabled because the current
 * directory and the loaded configuration are shared by the whole process.
 */
using System;
using System.Reflection;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Callavia.Central.Client;
using Callavia.Central.Client.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Callavia.Tests.Client
{
    /// <summary>
    /// Entorno de una prueba: un directorio temporal como directorio actual (las rutas del
    /// App.config de las pruebas son relativas), los datos de muestra del host Tango, la central
    /// de prueba en un puerto libre y un AppConfig vacío.
    /// </summary>
    public sealed class Entorno : IDisposable
    {
        /// <summary>
        /// This key is passed to AxConnectionManager.Get, ObtenerActores and GetItemsByKeyEmpresa,
        /// so every helper works against the same host.
        /// </summary>
        public const string Hl = "100200";

        private readonly Process central;
        /// <summary>
        /// Captured by the field initializer, before the constructor changes CurrentDirectory, so
        /// Dispose can restore it.
        /// </summary>
        private readonly string anterior = Environment.CurrentDirectory;

        /// <summary>
        /// A null actores writes the sample actors.json instead of custom JSON.
        /// </summary>
        public Entorno(string actores = null)
        {
            Directorio = Path.Combine(Path.GetTempPath(), "callavia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Directorio, "Tango", "Server"));
            File.Copy(Path.Combine(Raiz, "stubs", "TangoHost", "Sample", "tango.xml"), Path.Combine(Directorio, "tango.xml"));
            File.Copy(Path.Combine(Bin, "Callavia.Central.Console.exe"), Path.Combine(Directorio, "Tango", "Server", "Callavia.Central.Console.exe"));
            File.WriteAllText(Path.Combine(Directorio, "actores.json"), actores ?? File.ReadAllText(Path.Combine(Raiz, "stubs", "CentralServer", "Sample", "actores.json")));
            // The copies above use absolute paths; only from here on do the relative App.config
            // paths and actores.json resolve inside the temporary folder.
            Environment.CurrentDirectory = Directorio;

            // Binding to port 0 lets the system choose a free port; the listener is stopped right
            // away so the central can bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var puerto = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            central = IniciarCentral(puerto);
            // The URL must be set before Reload so that AppConfig reads the new central address.
            Configurar("CentralUrl", $"http://127.0.0.1:{puerto}/api/");
            Manager.Default.AppConfig.Reload();
        }

        public string Directorio { get; }
        public static string Bin => AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Five levels up from the test binaries, the root that holds the stubs folder.
        /// </summary>
        public static string Raiz => Path.GetFullPath(Path.Combine(Bin, "..", "..", "..", "..", ".."));
        public string ServerDirectory => Path.Combine(Directorio, "Tango", "Server");

        /// <summary>
        /// Cambia un appSetting en la configuración que mono tiene cargada (RefreshSection no
        /// vuelve a leer el archivo).
        /// </summary>
        public static void Configurar(string key, string value)
        {
            const BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            // Reaches the private configSystem field of ConfigurationManager and its cfg
            // Configuration, the object whose AppSettings are read. The key must already exist
            // there, because Settings[key] returns null for a missing key.
            var sistema = typeof(ConfigurationManager).GetField("configSystem", privado).GetValue(null);
            var configuration = (System.Configuration.Configuration)sistema.GetType().GetField("cfg", privado).GetValue(sistema);
            configuration.AppSettings.Settings[key].Value = value;
        }

        /// <summary>
        /// Vincula la empresa con el actor de la sucursal, como lo hace la aplicación de escritorio.
        /// </summary>
        public static EmpresaInfo Vincular(int idEmpresa, int nroSucursal)
        {
            var conexion = AxConnectionManager.Get(Hl);
            // Order matters: the login supplies the empresa connection that ChequearEstructura and
            // Vincular work on.
            Manager.AppDesktop.LoginToEmpresa(idEmpresa, conexion.ConnStrEmpresa(idEmpresa));
            Manager.AppDesktop.ChequearEstructura();
            // First throws InvalidOperationException when no actor has that sucursal number.
            var actor = Manager.AppDesktop.ObtenerActores(Hl).First(x => x.NroSucursal == nroSucursal);
            Manager.AppDesktop.Vincular(actor, Hl, conexion.ObtenerEmpresas().First(x => x.Id == idEmpresa).Name);
            // Single throws unless the empresa ends up with exactly one link for this key.
            return Manager.AppDesktop.AppConfig.GetItemsByKeyEmpresa(Hl, idEmpresa).Single();
        }

        public void DetenerCentral()
        {
            // A test may stop the central itself and Dispose calls this again, so an exited
            // process is not killed twice.
            if (!central.HasExited)
            {
                central.Kill();
                central.WaitForExit();
            }
        }

        public void Dispose()
        {
            DetenerCentral();
            Manager.AppDesktop.LogOutEmpresa();
            Manager.WinService.LogOutEmpresa();
            // The previous directory is restored before the temporary one is deleted.
            Environment.CurrentDirectory = anterior;
            Directory.Delete(Directorio, true);
        }

        private static Process IniciarCentral(int puerto)
        {
            // actores.json is relative and resolves against the current directory, which is the
            // temporary folder.
            var proceso = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(Bin, "CentralServer.exe")}\" {puerto} actores.json")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // La central escribe una línea cuando ya escucha.
            proceso.StandardOutput.ReadLine();
            // Drains the remaining output in the background so that a full pipe cannot block the
            // central.
            System.Threading.Tasks.Task.Run(() => proceso.StandardOutput.ReadToEnd());
            return proceso;
        }
    }
}
