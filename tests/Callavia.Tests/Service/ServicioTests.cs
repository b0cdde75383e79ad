/*
 * Runs the service's CallaviaService over two sample companies, calling its methods by reflection
 * through Servicio instead of starting it as a service. A MemoryAppender on log4net's root
 * captures messages so the tests can check what was logged. Estados, Vinculo and Archivos read the
 * outcome: a company's package status codes, its saved link, and the files in a server folder.
 * Each test builds its own service, and Dispose stops it before resetting shared settings and the
 * environment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Callavia.Central.Client;
using Callavia.Central.Client.Model;
using Callavia.Central.Enum;
using Callavia.Central.Model;
using Callavia.Central.WinService.Tasks;
using Callavia.Tests.Client;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using Xunit;

namespace Callavia.Tests.Service
{
    /// <summary>
    /// El servicio (004) sobre dos empresas de muestra vinculadas con la central de prueba, a través
    /// de sus propios métodos, sin el administrador de servicios.
    /// </summary>
    public class ServicioTests : IDisposable
    {
        /// <summary>
        /// An actors document with one actor (IdCentral 10, branch 1) whose Accion is
        /// ForzarDesvincular, plus a version entry. Tests pass it to Reiniciar, sometimes edited
        /// with Replace.
        /// </summary>
        private const string ActoresConAcciones = "{ \"Versiones\": { \"00000000-0000-0000-0000-000000000000\": \"999.0\" }, \"Actores\": [" +
            "{ \"IdCentral\": 10, \"NroSucursal\": 1, \"NombreActor\": \"N\", \"NombreCentral\": \"C\", \"HlNumber\": \"100200\", \"Accion\": \"ForzarDesvincular\" }] }";

        /// <summary>
        /// Status codes as bytes, the form in which Estados reads them from the package rows.
        /// </summary>
        private const byte Enviado = (byte)StatusCodeEnum.Sent;
        private const byte Tomado = (byte)StatusCodeEnum.Status;
        private const byte Recibido = (byte)StatusCodeEnum.Received;
        private const byte Procesado = (byte)StatusCodeEnum.Processed;

        /// <summary>
        /// Not readonly, because Reiniciar replaces it.
        /// </summary>
        private Entorno entorno = new Entorno();
        private readonly MemoryAppender log = new MemoryAppender();
        private Servicio servicio;

        public ServicioTests()
        {
            // Adding the appender to the root and marking the hierarchy configured makes log4net
            // hand it the messages of every logger.
            var hierarchy = (Hierarchy)LogManager.GetRepository();
            hierarchy.Root.AddAppender(log);
            hierarchy.Configured = true;
        }

        public void Dispose()
        {
            // The service is disposed first, so its timer stops before the settings and the
            // environment are reset.
            servicio?.Dispose();
            // Puts UseMultipleThreads back to false, since one test turns it on.
            Entorno.Configurar("UseMultipleThreads", "false");
            Manager.Default.SetNotificationHandler((Action<EmpresaInfo>)null);
            ((Hierarchy)LogManager.GetRepository()).Root.RemoveAppender(log);
            entorno.Dispose();
        }

        private void Reiniciar(string actores)
        {
            // The old environment is disposed before a new one is built from the given actors
            // document.
            entorno.Dispose();
            entorno = new Entorno(actores);
        }

        private Servicio Iniciar()
        {
            return servicio = new Servicio();
        }

        private bool Logueado(string texto)
        {
            return log.GetEvents().Any(x => x.RenderedMessage.Contains(texto));
        }

        private static List<byte> Estados(int idEmpresa)
        {
            // Logs into the company and checks its structure, then reads up to 100 packages. The
            // codes are sorted so the asserts don't depend on row order; the expected arrays are
            // written in ascending code order.
            Manager.AppDesktop.LoginToEmpresa(idEmpresa, AxConnectionManager.Get(Entorno.Hl).ConnStrEmpresa(idEmpresa));
            Manager.AppDesktop.ChequearEstructura();
            return Manager.AppDesktop.Empresa.TnPaquete.GetRowsForDebug(100).Rows.Cast<System.Data.DataRow>()
                .Select(x => (byte)x["StatusCode"]).OrderBy(x => x).ToList();
        }

        private static EmpresaInfo Vinculo(int idEmpresa)
        {
            // Reloads first, because the service changes the saved config during a pass. Returns
            // null once the link has been removed.
            Manager.Default.AppConfig.Reload();
            return Manager.Default.AppConfig.GetItemsByKeyEmpresa(Entorno.Hl, idEmpresa).SingleOrDefault();
        }

        private string[] Archivos(string carpeta)
        {
            var ruta = Path.Combine(entorno.ServerDirectory, carpeta);
            // A folder that doesn't exist counts as empty.
            return Directory.Exists(ruta) ? Directory.GetFiles(ruta) : new string[0];
        }

        /// <summary>
        /// Vincula la empresa 1 con la sucursal y hace dos pasadas: la primera confirma el vínculo y
        /// genera 2 paquetes (UdePerCycle); la segunda recibe la acción del actor.
        /// </summary>
        private void DosPasadas(int nroSucursal)
        {
            Entorno.Vincular(1, nroSucursal);
            var s = Iniciar();
            s.ProcesarEmpresas();
            Assert.Equal(2, Estados(1).Count);
            s.ProcesarEmpresas();
        }

        [Fact]
        public void UnaPasadaIntercambiaLosPaquetesDeLasDosEmpresas()
        {
            Entorno.Vincular(1, 1);
            Entorno.Vincular(2, 2);
            var s = Iniciar();

            // La primera pasada genera 2 de las 3 UDE del norte (UdePerCycle) y la del sur, sube
            // todo y el sur baja los paquetes del norte, que la consola pasa a XML y luego al histórico.
            s.ProcesarEmpresas();
            Assert.Equal(new[] { Enviado, Enviado }, Estados(1));
            Assert.Equal(new[] { Enviado, Recibido, Recibido }, Estados(2));
            Assert.Equal(2, Archivos("HISTORICO").Length);

            s.ProcesarEmpresas();
            s.ProcesarEmpresas();

            // After three passes the north has four packages, three in Status and one Processed,
            // and the south has one in Status and three Processed.
            Assert.Equal(new[] { Tomado, Tomado, Tomado, Procesado }, Estados(1));
            Assert.Equal(new[] { Tomado, Procesado, Procesado, Procesado }, Estados(2));
            Assert.Empty(Archivos("XML_In"));
            Assert.Empty(Archivos("XML"));
            Assert.Equal(4, Archivos("HISTORICO").Length);
            // The console's log under CommonApplicationData must hold four lines naming this
            // test's folder.
            Assert.Equal(4, File.ReadAllLines(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Quaberio", "Logs", "Ax_CallaviaCentral.Console.log")).Count(x => x.Contains(entorno.Directorio)));
        }

        [Fact]
        public void LaPrimeraSincronizacionConfirmaElVinculo()
        {
            Entorno.Vincular(1, 1);
            // The link starts pending. The first pass marks it linked and logs the VincularNuevo
            // mode.
            Assert.Equal(Manager.EstadoPendiente, Vinculo(1).Estado);
            Iniciar().ProcesarEmpresas();

            Assert.True(Logueado("LINK IS IN VincularNuevo MODE"));
            Assert.Equal(Manager.EstadoVinculada, Vinculo(1).Estado);
            Manager.AppDesktop.LoginToEmpresa(Vinculo(1));
            // No action is left for the actor afterwards.
            Assert.Equal(0, Manager.AppDesktop.ObtenerEstadoActor().AccionActor);
        }

        [Fact]
        public void ForzarDesvincularQuitaElVinculoYDeshabilitaLaEmpresa()
        {
            Reiniciar(ActoresConAcciones);
            DosPasadas(1);

            Assert.True(Logueado("LINK IS IN ForzarDesvincular MODE"));
            // The link is gone from the config, and the actor's state reads back as 1.
            Assert.Null(Vinculo(1));
            Assert.Equal(1, Manager.AppDesktop.ActorVinculado(new BaseActor { IdCentral = 10, NroSucursal = 1 }).IdEstado);
            // Sin vínculo no hay más generación: la tercera UDE queda pendiente.
            Assert.Equal(2, Estados(1).Count);
        }

        [Fact]
        public void UnActorQueNoTransfiereDejaLaEmpresaDeshabilitada()
        {
            // Replaces the action with "Transfiere": false for the same actor.
            Reiniciar(ActoresConAcciones.Replace("\"Accion\": \"ForzarDesvincular\"", "\"Transfiere\": false"));
            Entorno.Vincular(1, 1);
            Iniciar().ProcesarEmpresas();

            // One pass leaves no packages, sets the link's state to EstadoSinTransferencia and
            // disables it.
            Assert.Empty(Estados(1));
            Assert.Equal(Manager.EstadoSinTransferencia, Vinculo(1).Estado);
            Assert.False(Vinculo(1).Habilitada);
        }

        [Fact]
        public void SoloTransfiereNoGeneraPaquetes()
        {
            // Links branch 3. The log and the count show that the second pass generated nothing,
            // while the link stays linked.
            DosPasadas(3);

            Assert.True(Logueado("Esta empresa no genera data."));
            Assert.Equal(2, Estados(1).Count);
            Assert.Equal(Manager.EstadoVinculada, Vinculo(1).Estado);
        }

        [Fact]
        public void ConLaConfiguracionEnPausaNoHaceNada()
        {
            Entorno.Vincular(1, 1);
            Manager.Default.AppConfig.IsPaused = true;
            Manager.Default.AppConfig.SaveChanges();
            var s = Iniciar();

            // A paused tick only logs that it is sleeping: no process starts, no packages appear
            // and the link stays pending.
            s.Tick();

            Assert.True(Logueado("Service is paused. Sleeping"));
            Assert.False(Logueado("PROCESS STARTED"));
            Assert.Empty(Estados(1));
            Assert.Equal(Manager.EstadoPendiente, Vinculo(1).Estado);

            Manager.Default.AppConfig.IsPaused = false;
            Manager.Default.AppConfig.SaveChanges();
            // Once the config is saved unpaused, the next tick runs a pass that generates two
            // packages.
            s.Tick();
            Assert.Equal(2, Estados(1).Count);
        }

        [Fact]
        public void UnVinculoDeshabilitadoSeSaltea()
        {
            Entorno.Vincular(1, 1);
            Entorno.Vincular(2, 2);
            // Links(true) includes the link being disabled here; the change takes effect once it
            // is saved.
            Manager.Default.AppConfig.Links(true).Single(x => x.IdEmpresa == 2).Habilitada = false;
            Manager.Default.AppConfig.SaveChanges();

            Iniciar().ProcesarEmpresas();

            Assert.True(Logueado("This company is disabled"));
            Assert.Equal(Manager.EstadoPendiente, Vinculo(2).Estado);
            Assert.Empty(Estados(2));
            Assert.Equal(new[] { Enviado, Enviado }, Estados(1));
        }

        [Fact]
        public void ConVariosHilosRegistraLasTareasYUnaConsolaPorEmpresa()
        {
            // Set before Iniciar, so the service builds its task handlers for several threads.
            Entorno.Configurar("UseMultipleThreads", "true");
            Entorno.Vincular(1, 1);
            Entorno.Vincular(2, 2);
            var s = Iniciar();
            // The handlers listed from the highest key down: download, upload, historic and
            // console.
            Assert.Equal(new[] { typeof(TaskDownload), typeof(TaskUpload), typeof(TaskHistoric), typeof(TaskConsole) },
                s.TaskHandlers.OrderByDescending(x => x.Key).Select(x => x.Value.GetType()));

            // Sin la consola en el servidor queda la tarea compartida.
            var consola = Path.Combine(entorno.ServerDirectory, "Callavia.Central.Console.exe");
            File.Move(consola, consola + ".bak");
            s.AgregarConsola();
            // Without the console executable only the shared handlers remain, at keys -4 to -1.
            Assert.Equal(new[] { -4, -3, -2, -1 }, s.TaskHandlers.Keys.OrderBy(x => x));

            File.Move(consola + ".bak", consola);
            s.AgregarConsola();
            s.AgregarConsola();
            // With the executable back, the shared key -4 is gone and the two linked companies
            // have consoles at keys 1 and 2. The second AgregarConsola adds no duplicates.
            Assert.Equal(new[] { -3, -2, -1, 1, 2 }, s.TaskHandlers.Keys.OrderBy(x => x));
            Assert.IsType<TaskConsole>(s.TaskHandlers[1]);

            // La pasada genera en el hilo del timer y deja el intercambio a las tareas.
            s.ProcesarEmpresas();
            // Waits at most 30 seconds for every handler to report it can run a task.
            SpinWait.SpinUntil(() => s.TaskHandlers.Values.All(x => x.CanRunTask()), 30000);
            // Los paquetes del norte subieron (la descarga y la subida corren a la vez: Sent o Status).
            Assert.Equal(2, Estados(1).Count(x => x == Enviado || x == Tomado));
            // Five tasks must have logged their start.
            Assert.Equal(5, log.GetEvents().Count(x => x.RenderedMessage.StartsWith("Starting TASK")));
        }

        [Fact]
        public void ChequeaLaVersionYPideLaActualizacion()
        {
            var s = Iniciar();
            // In the starting environment the version check reports the latest version and asks
            // for no update.
            s.ChequearVersion();
            Assert.True(Logueado("You have the latest version"));
            Assert.False(s.PendingForUpdate);

            // With the actors document and its version entry, the next check must request the
            // update, stop the program and log the request, without logging an error.
            Reiniciar(ActoresConAcciones);
            s.ChequearVersion();

            Assert.True(s.PendingForUpdate);
            Assert.True(Logueado("RESTARTING APP -> STOPPING..."));
            Assert.True(Logueado("Instalación de la actualización pedida"));
            Assert.False(Logueado("Error while try it to check the version"));
            Assert.True(Logueado("Program Stopped."));
        }

        [Fact]
        public void MuestraLaConfiguracion()
        {
            // La versión que se muestra es la del ensamblado de entrada, que el dominio de las pruebas
            // no tiene: el Main del servicio, que fuera de mono-service vuelve enseguida, deja su exe.
            if (Assembly.GetEntryAssembly() == null)
            {
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(TaskHandlerBase).Assembly.Location);
            }

            Iniciar().MostrarConfiguracion();

            // The version is logged with three parts: major, minor and build.
            Assert.True(Logueado($"v{typeof(TaskHandlerBase).Assembly.GetName().Version.ToString(3)}"));
            Assert.True(Logueado("STARTING..."));
            Assert.True(Logueado("TempDownloadPath : Temp/Download"));
            // UDE_PER_CYCLE 2 is the same limit the other tests see as two packages per pass.
            Assert.True(Logueado("UDE_PER_CYCLE : 2"));
            Assert.True(Logueado("USE_MULTIPLE_THREADS : False"));
            Assert.True(Logueado("APP_CONSOLE_NAME : Callavia.Central.Console.exe"));
        }

        /// <summary>
        /// CallaviaService es interno del servicio: se lo usa por reflexión.
        /// </summary>
        private sealed class Servicio : IDisposable
        {
            /// <summary>
            /// Public and non-public instance members, since the service's methods and its timer
            /// field are reached by name.
            /// </summary>
            private const BindingFlags Miembros = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            /// <summary>
            /// The service type is looked up by name in the service assembly and built with its
            /// parameterless constructor.
            /// </summary>
            private static readonly Type Tipo = typeof(TaskHandlerBase).Assembly.GetType("Callavia.Central.WinService.CallaviaService");
            private readonly object instancia = Activator.CreateInstance(Tipo);

            /// <summary>
            /// Read by reflection on every access.
            /// </summary>
            public Dictionary<int, TaskHandlerBase> TaskHandlers => (Dictionary<int, TaskHandlerBase>)Tipo.GetProperty("TaskHandlers").GetValue(instancia);
            public bool PendingForUpdate => (bool)Tipo.GetProperty("PendingForUpdate").GetValue(instancia);

            public void ProcesarEmpresas() => Llamar("ProcesarEmpresas");
            public void AgregarConsola() => Llamar("AgregarConsola");
            public void ChequearVersion() => Llamar("ChequearVersion");
            public void MostrarConfiguracion() => Llamar("MostrarConfiguracion");

            /// <summary>
            /// Un tick del timer. El tick vuelve a habilitar el timer: con un intervalo de una hora
            /// no llega a dispararse solo antes de Dispose.
            /// </summary>
            public void Tick()
            {
                Timer.Interval = 3600000;
                // The elapsed handler gets a null sender and empty event args.
                Llamar("_oTimer_Elapsed", null, EventArgs.Empty);
            }

            public void Dispose()
            {
                // The timer is stopped before the service is disposed, so no tick starts during
                // disposal.
                Timer.Stop();
                ((IDisposable)instancia).Dispose();
            }

            private System.Timers.Timer Timer => (System.Timers.Timer)Tipo.GetField("_oTimer", Miembros).GetValue(instancia);

            /// <summary>
            /// Invokes the named method and rethrows the inner exception with its original stack. A
            /// failure then shows the service's own exception instead of TargetInvocationException.
            /// </summary>
            private void Llamar(string metodo, params object[] argumentos)
            {
                try
                {
                    Tipo.GetMethod(metodo, Miembros).Invoke(instancia, argumentos);
                }
                catch (TargetInvocationException ex)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
        }
    }
}
