namespace Callavia.Central.WinService
{
	#region -> using

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.ServiceProcess;
	using Callavia.Central.Client;
	using Callavia.Central.Client.Configuration;
	using Callavia.Central.Client.Model;
	using Callavia.Central.Enum;
	using Callavia.Central.Model;
	using Callavia.Central.WinService.Tasks;
	using UpdateClient;
	using Timer = System.Timers.Timer;

	#endregion

	/// <summary>
	///     Esta clase define el punto principal de entrada de la aplicacion.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		///     Loop principal de espera de eventos.
		/// </summary>
		private static void Main()
		{
			// Blocks until the Service Control Manager stops the service.
			ServiceBase.Run(new ServiceBase[] { new CallaviaService() });
		}
	}

	/// <summary>
	///     Instancia de servicio
	/// </summary>
	internal class CallaviaService : ServiceBase
	{
		#region -> Private Constants

		/// <summary>
		/// Shared tasks use negative keys, so they can never clash with per-company tasks, which
		/// use IdEmpresa. ObtenerLinksProceso relies on the sign: a negative key means the task
		/// gets all companies.
		/// </summary>
		private const int TaskDownloadKey = -1;
		private const int TaskUploadKey = -2;
		private const int TaskHistoricKey = -3;
		private const int TaskConsoleKey = -4;

		#endregion

		#region -> Properties

		/// <summary>
		/// El diccionario con las tareas asociadas
		/// </summary>
		public Dictionary<int, TaskHandlerBase> TaskHandlers { get; set; }

		/// <summary>
		/// Estado que marca que hay una actualizacion pendiente.
		/// </summary>
		public bool PendingForUpdate { get; set; }

		/// <summary>
		/// Obtiene o asigna la fecha y hora de próximo chequeo de nueva versión.
		/// </summary>
		private DateTime NextVersionCheck { get; set; }

		/// <summary>
		/// Última vez que se intercambio informacion con el servidor.
		/// </summary>
		private DateTime LastSyncWithServer { get; set; }

		/// <summary>
		/// Indica si una empresa adicional es de transferencia  
		/// </summary>
		private Dictionary<int, bool> SoloTransfiereFlag { get; set; }

		#endregion

		#region -> Constructor
		/// <summary>
		///     Constructor de la clase de instancia de servicio
		/// </summary>
		public CallaviaService()
		{
			// Inicializa las propiedades.
			TaskHandlers = new Dictionary<int, TaskHandlerBase>();
			// Once set, it stays true for the life of the process. After that, each version check
			// only waits for running tasks to finish.
			PendingForUpdate = false;
			// MinValue makes SyncWithServerPending true on the first tick, so the first run always
			// syncs with the server.
			LastSyncWithServer = DateTime.MinValue;
			SoloTransfiereFlag = new Dictionary<int, bool>();

			// The timer must exist before Iniciar sets its interval. The tasks are registered
			// here, before any tick can call EjecutarTareas.
			InitializeComponent();
			InicializarTareas();
			Manager.Default.SetNotificationHandler(ChequearMantenimiento);
			// This runs after the steps above, so anything they log is written before the log4net
			// configuration is loaded.
			Logger.Initialize();
		}
		#endregion
		/// <summary>
		///     Evento de inicio del servicio
		/// </summary>
		/// <param name="args">Argumentos de inicio del servicio</param>
		protected override void OnStart(string[] args)
		{
			// Programo el primer chequeo de la nueva version hasta
			// dentro de 5 minutos.
			NextVersionCheck = DateTime.Now.AddMinutes(5);

			// Actualiza el estado en el log.
			Logger.Log.Info(string.Empty);
			// The product name written here matches ServiceName and App.APP_NAME.
			Logger.Log.Info("*** CALLAVIA_CENTRAL_SERVICE *** STARTED");

			// Comienza
			Iniciar();
		}

		/// <summary>
		///     Registra la configuracion e inicia el timer principal
		/// </summary>
		public void Iniciar()
		{
			// If the configuration cannot be read or the timer fails to start, the service stops
			// itself instead of running without a timer.
			try
			{
				// Registra en el log la configuracion actual.
				MostrarConfiguracion();

				// Programo la ejecucion del servicio.
				// Se ejecuta cada INTERVALO milisegundos.
				_oTimer.Interval = ServiceAppSettings.MainTimerInterval;
				_oTimer.Start();

				// Registra el inicio de corrida.
				Logger.Log.Info("Program started.");
			}
			catch (Exception oError)
			{
				// Escribe en el log.
				Logger.Log.Info("Error inicializando.", oError);

				// Lo paro.
				Stop();
			}
		}

		/// <summary>
		/// Despues de cargar los parámetros define las tareas a ejecutar.
		/// </summary>
		private void InicializarTareas()
		{
			// When this is off, no handlers are registered. EjecutarTransferenciaDeCallavia then runs
			// the same steps one after another on the timer thread.
			if (ServiceAppSettings.UseMultipleThreads)
			{
				// Inicializa el administrador de tareas asincronicas.
				TaskHandlers.Add(TaskDownloadKey, new TaskDownload(ServiceAppSettings.DownloadTaskInterval));
				TaskHandlers.Add(TaskUploadKey, new TaskUpload(ServiceAppSettings.UploadTaskInterval));
				TaskHandlers.Add(TaskHistoricKey, new TaskHistoric(ServiceAppSettings.HistoricTaskInterval));
				// The shared console task stays only until AgregarConsola finds the console in
				// every company. It is then replaced by one task per company.
				TaskHandlers.Add(TaskConsoleKey, new TaskConsole("CALLAVIA_CENTRAL_CONSOLE", ServiceAppSettings.ConsoleTaskInterval));
			}
		}

		/// <summary>
		///     Evento ejecutado cuando se detiene el servicio
		/// </summary>
		protected override void OnStop()
		{
			Logger.Log.Info("Program Stopped.");
			_oTimer.Stop();
		}

		/// <summary>
		///     Escribe los valores de configuracion en el log.
		/// </summary>
		public void MostrarConfiguracion()
		{
			Logger.Log.Info("****************************************************************");
			Logger.Log.Info($"v{ObtenerVersion()} STARTING...");
			Logger.Log.Info("****************************************************************");
			Logger.Log.Info($"TempUploadPath : {ServiceAppSettings.TempUploadPath}");
			Logger.Log.Info($"TempDownloadPath : {ServiceAppSettings.TempDownloadPath}");
			Logger.Log.Info($"DOWNLOADS_PER_CYCLE : {ServiceAppSettings.DownloadsPerCycle}");
			Logger.Log.Info($"DOWNLOADS_CYCLE_TIME : {ServiceAppSettings.DownloadTaskInterval}");
			Logger.Log.Info($"UPLOADS_PER_CYCLE : {ServiceAppSettings.UploadsPerCycle}");
			Logger.Log.Info($"UPLOADS_CYCLE_TIME : {ServiceAppSettings.UploadTaskInterval}");
			Logger.Log.Info($"CONSOLE_CYCLE_TIME : {ServiceAppSettings.ConsoleTaskInterval}");
			Logger.Log.Info($"UDE_PER_CYCLE : {ServiceAppSettings.UdePerCycle}");
			Logger.Log.Info($"HISTORIC_CYCLE_TIME : {ServiceAppSettings.HistoricTaskInterval}");
			Logger.Log.Info($"HISTORIC_PER_CYCLE : {ServiceAppSettings.HistoricPerCycle}");
			Logger.Log.Info($"USE_MULTIPLE_THREADS : {ServiceAppSettings.UseMultipleThreads}");
			Logger.Log.Info($"APP_CONSOLE_NAME : {ServiceAppSettings.AppConsoleName}");
		}

		#region -> Event Handlers

		/// <summary>
		/// Evento ejecutado con cada tick del timer.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _oTimer_Elapsed(object sender, EventArgs e)
		{
			// Disabling the timer keeps ticks from overlapping while one run takes longer than the
			// interval. The finally block turns it back on even after an exception.
			_oTimer.Enabled = false;

			try
			{
				// The first check happens five minutes after OnStart, and later checks every four
				// hours. This is counted from the end of each check, not from a fixed schedule.
				if (DateTime.Now > NextVersionCheck)
				{
					// Chequea por una nueva version
					ChequearVersion();
					NextVersionCheck = DateTime.Now.AddHours(4);
				}

				// The configuration is reloaded on every tick, so pausing or resuming takes effect
				// on the next tick without a restart.
				Manager.Default.AppConfig.Reload();

				if (!Manager.Default.AppConfig.IsPaused)
				{
					if (ServiceAppSettings.UseMultipleThreads)
					{
						AgregarConsola();
					}

					ProcesarEmpresas();
				}
				else
				{
					Logger.Log.Info("Service is paused. Sleeping");
				}
			}
			finally
			{
				_oTimer.Enabled = true;
			}
		}
		#endregion

		/// <summary>
		/// Se encarga de manejar las notificaciones desde el server. 
		/// </summary>
		/// <param name="oEmpresaInfo"></param>
		public void ChequearMantenimiento(EmpresaInfo oEmpresaInfo)
		{
			// Every call to ChequearMantenimiento logs this line, including the per-company calls
			// made from ChequearDesvinculacion.
			Log(" ======== CONSOLE WAS TRIGGERED ========", null);

			try
			{
				Manager.WinService.ChequearMantenimiento();
			}
			catch (Exception ex)
			{
				Logger.Log.Error("Error invocando al chequeo de mantenimiento.", ex);
			}
		}

		#region -> Tareas Asincrónicas

		/// <summary>
		/// Tareas adicionales por empresa
		/// </summary>
		public void AgregarConsola()
		{
			// If any company lacks the console file, nothing changes and the shared task under -4
			// stays. With an empty list, the shared task is removed and no per-company task is
			// added.
			IList<EmpresaInfo> empresasConfig = Manager.Default.AppConfig.Links(true);

			// Si en todas las empresas existe la consola del servidor entonces no hay que agregar nada.
			var existConsoleInAllEmpresas = true;
			foreach (EmpresaInfo empresaConfig in empresasConfig)
			{
				// Instancia de administrador de conexiones a tango que se usa para compilar apartir de tango.
				AxConnectionManager conexionAxManager = AxConnectionManager.Get(empresaConfig.LlaveSucursal);
				string localConsolePath = Path.Combine(conexionAxManager.GetServerDirectory(),
					ServiceAppSettings.AppConsoleName);

				if (!File.Exists(localConsolePath))
				{
					existConsoleInAllEmpresas = false;
				}
			}

			if (existConsoleInAllEmpresas)
			{
				// The shared console is removed only once every company has its own console.
				TaskHandlers.Remove(TaskConsoleKey);
				foreach (EmpresaInfo empresaConfig in empresasConfig)
				{
					// This check makes repeat ticks idempotent: each company gets at most one
					// console task.
					if (!TaskHandlers.ContainsKey(empresaConfig.IdEmpresa))
					{
						TaskHandlers.Add(empresaConfig.IdEmpresa,
							new TaskConsole(empresaConfig.NombreEmpresa, ServiceAppSettings.ConsoleTaskInterval));
					}
				}
			}
		}


		/// <summary>
		/// Ejecuta las tareas asincronicas programadas.
		/// </summary>
		private void EjecutarTareas()
		{
			// The query is deferred, so Any and every ObtenerLinksProceso call each enumerate
			// Links(true) again.
			var oEmpresasHabilitadas = Manager.Default.AppConfig.Links(true).Where(x => x.Habilitada);
			if (oEmpresasHabilitadas.Any())
			{
				// Por cada tarea definida con su prioridad se ejecuta.
				foreach (var oTaskHandler in TaskHandlers)
				{
					TaskHandlerBase task = oTaskHandler.Value;
					// A task still running from an earlier tick is skipped, not queued again.
					if (task.CanRunTask())
					{
						try
						{
							// Actualiza el estado en el log.
							Logger.Log.Info($"Starting TASK {task.TaskName}");

							// Inicia la ejecución de la tarea.
							task.Run(ObtenerLinksProceso(oTaskHandler.Key, oEmpresasHabilitadas));
						}
						catch (Exception ex)
						{
							Logger.Log.Error($"Error ejecutando la parte asincrona de {task.TaskName}", ex);
						}
					}
					else
					{
						Logger.Log.Info($"{task.TaskName} is already running.");
					}
				}
			}
			else
			{
				Logger.Log.Info("No existen empresas habilitadas.");
			}
		}

		private IList<LinkItemForProcess> ObtenerLinksProceso(int key, IEnumerable<EmpresaInfo> empresasConmutables)
		{
			var linksEnEjecucion = new List<LinkItemForProcess>();

			foreach (var oEmpresaInfo in empresasConmutables)
			{
				// A key of zero or more is a company id and gets only that company. A negative key
				// gets every enabled company.
				if (key >= 0)
				{
					// Task per company.
					if (key != oEmpresaInfo.IdEmpresa)
					{
						continue;
					}
				}

				var oConexionAxManager = AxConnectionManager.Get(oEmpresaInfo.LlaveSucursal);

				linksEnEjecucion.Add(new LinkItemForProcess(
					oEmpresaInfo,
					oConexionAxManager.GetXmlParams(),
					oConexionAxManager.GetServerDirectory()));
			}

			return linksEnEjecucion;
		}

		/// <summary>
		/// Se encarga de revisar el nro de versión del ejecutable del servidor.
		/// Si hay una versión mas nueva, el sistema se desconfigura para actualizar.
		/// </summary>
		public void ChequearVersion()
		{
			Log("Revisando por nueva version", null);

			try
			{
				// Recupera la versión del producto.
				UpdaterApi updaterClient = UpdaterHelper.CreateUpdaterClient(App.IdApplication);

				Logger.Log.Info($" *** Updater Product Version [{updaterClient.ProductVersion}] ***");
				// Once PendingForUpdate is set, later checks skip the updater's answer and only
				// wait for running tasks to finish.
				if (PendingForUpdate || updaterClient.NeedUpdate)
				{
					// El actualizador detecto una versión superior.
					if (!PendingForUpdate)
					{
						// Recien en el momento que detecta que necesita actualizar
						// => detiene que todas las tareas pueden comenzar nuevamente.
						PendingForUpdate = true;
						// Tasks are cancelled only on the first detection, so later checks do not
						// cancel them again.
						foreach (var taskHandler in TaskHandlers.Values)
						{
							taskHandler.CancelTask();
						}
					}

					// Verificación de todas las tareas se ejecutan y que ya no está corriendo ninguna asincronicamente.
					if (!TaskHandlers.Any(x => x.Value.IsRunning()))
					{
						Logger.Log.Info("RESTARTING APP -> STOPPING...");
						// The update is started before Stop, while the process is still running.
						updaterClient.Update(true, false);
						Stop();
					}
					else
					{
						Logger.Log.Info(
							"PENDING RESTARTING APP -> ALREADY STOPPING, WAITING TASKS TO BE CANCELLED");
					}
				}
				else
				{
					// Ya tengo la última versión
					Logger.Log.Info("You have the latest version");
				}
			}
			catch (Exception ex)
			{
				Logger.Log.Error("Error while try it to check the version", ex);
			}

			Logger.Log.Info("Fin de chequeo de nueva version");
		}

		/// <summary>
		/// Procesa las empresas configuradas en cada tick del timer.
		/// </summary>
		public void ProcesarEmpresas()
		{
			Logger.Log.Info(" ******************** PROCESS STARTED. *******************");

			// The flag is read once, so every company in this pass uses the same decision. The
			// timestamp is updated only after all companies have been processed.
			var syncWithServer = SyncWithServerPending;

			// Itera por todos los links configurados
			foreach (var linkConfig in Manager.Default.AppConfig.Links(true))
			{
				ChequearDesvinculacion(linkConfig, syncWithServer);
			}

			// Marca la última vez que se ejecuto con todas las empresas el sincronizar.
			ActualizarSincronizacion(syncWithServer);

			// Verifico que todas las tareas se puedan ejecutar asincronicamente en dos pasos.
			if (ServiceAppSettings.UseMultipleThreads)
			{
				// Ejecuto la tarea: AsyncTaskData
				EjecutarTareas();
			}

			Logger.Log.Info(" ******************** PROCESS COMPLETED. *******************");
		}

		/// <summary>
		/// Revisa la desvinculacion y ejecuta la transferencia de la empresa
		/// </summary>
		/// <param name="oEmpresaInfo"></param>
		/// <param name="syncWithServer">Indica si corresponde sincronizar con el servidor.</param>
		private void ChequearDesvinculacion(EmpresaInfo oEmpresaInfo, bool syncWithServer)
		{
			try
			{
				// Log
				Logger.Log.Info($"Init company => {oEmpresaInfo.GetBasicInfo()}");

				// Conectarse a la empresa
				Manager.WinService.LoginToEmpresa(oEmpresaInfo);

				// A company that fails this check is marked disabled in memory. EjecutarTareas
				// then leaves it out through its Habilitada filter.
				if (Manager.WinService.Habilitada())
				{
					// Gerencia estructura de tablas locales
					Manager.WinService.ChequearEstructura();

					ChequearMantenimiento(oEmpresaInfo);

					// Gerencia mantenimiento de desvinculación
					int accionActor = syncWithServer ? AdministrarEstadoActor(oEmpresaInfo) : 0;

					// The check runs after AdministrarEstadoActor, because that call can change
					// Habilitada.
					if (oEmpresaInfo.Habilitada)
					{
						EjecutarTransferenciaDeCallavia(oEmpresaInfo, accionActor);
					}
				}
				else
				{
					oEmpresaInfo.Habilitada = false;
					Logger.Log.Info("This company is disabled. Check it in the config file.");
				}
			}
			catch (Exception oError)
			{
				// The exception is caught per company, so one failing company does not stop the
				// rest of the loop.
				Logger.Log.Fatal("Error while chequing unlink point trasfer", oError);
			}
		}

		/// <summary>
		///     Consulta el estado de la desvinculacion del actor recibido como argumento
		/// </summary>
		/// <param name="oEmpresaInfo"></param>
		/// <returns>La acción indicada por el servidor para el actor.</returns>
		private int AdministrarEstadoActor(EmpresaInfo oEmpresaInfo)
		{
			EstadoActorResponse actorEstado = Manager.WinService.ObtenerEstadoActor();
			SetEmpresasConfig(actorEstado, oEmpresaInfo);

			// The flag is refreshed on every sync, so a company leaves transfer-only mode as soon
			// as the server stops saying so.
			var disableOtherCallavia = (AccionActorEnum)actorEstado.AccionActor == AccionActorEnum.SoloTransfiere;
			if (SoloTransfiereFlag.ContainsKey(oEmpresaInfo.IdEmpresa))
			{
				SoloTransfiereFlag[oEmpresaInfo.IdEmpresa] = disableOtherCallavia;
			}
			else
			{
				SoloTransfiereFlag.Add(oEmpresaInfo.IdEmpresa, disableOtherCallavia);
			}

			return actorEstado.AccionActor;
		}

		/// <summary>
		/// Se encarga de mantener actualizadas el ambiente de configuración del Callavia Central y revisa el estado del servidor central
		/// </summary>
		private void SetEmpresasConfig(EstadoActorResponse actorEstado, EmpresaInfo oEmpresaInfo)
		{
			// Administra el estado de acción a realizar con la empresa dependiendo de lo que tiene el server
			switch ((AccionActorEnum)actorEstado.AccionActor)
			{
				// Vincula el LINK al servidor definitivamente			
				case AccionActorEnum.VincularNuevo:
					Logger.Log.Info("LINK IS IN VincularNuevo MODE");
					Manager.WinService.Actualizar(actorEstado);
					break;

				// Si el server indica que para el punto la desvinculación fue forzada
				// Desvinculo para continuar
				case AccionActorEnum.ForzarDesvincular:
					Logger.Log.Info("LINK IS IN ForzarDesvincular MODE");
					Manager.WinService.Desvincular();
					break;
			}

			// Si la desvinculación fue forzada, la empresa queda deshabilitada
			oEmpresaInfo.Habilitada = actorEstado.Transfiere && !(actorEstado.AccionActor == (int)AccionActorEnum.ForzarDesvincular);
		}

		/// <summary>
		/// Ejecutar las tareas.
		/// </summary>
		/// <param name="empresaInfo"></param>
		/// <param name="accionActor"></param>
		private void EjecutarTransferenciaDeCallavia(EmpresaInfo empresaInfo, int accionActor)
		{
			// Instancia de administrador de conexiones a tango que se usa para compilar apartir de tango.
			AxConnectionManager conexionAxManager = AxConnectionManager.Get(empresaInfo.LlaveSucursal);

			// Crea los parámetros tango para las operaciones que requieran del ADO.net
			TangoXmlParams tangoXmlParams = conexionAxManager.GetXmlParams();

			// A company that has never been synced has no entry here, so it is treated as
			// generating data.
			bool soloTransfiere = SoloTransfiereFlag.TryGetValue(empresaInfo.IdEmpresa, out var saleFlag) && saleFlag;
			if (soloTransfiere)
			{
				Log("Esta empresa no genera data.");
			}
			else
			{
				// Administrar la comunicación con el procesador de XML	
				Log("VB -> TaskGenerateData");
				Manager.WinService.TaskGenerateData(tangoXmlParams);
			}

			// When multiple threads option is false, the threads are run from main thread one after the other synchronously.
			if (!ServiceAppSettings.UseMultipleThreads)
			{
				// Baja los archivos del server y los deja en una carpeta temporal
				Log("VB -> TaskDownloadFromStorage...");
				// The order matters: download, then the console over the downloaded files, then
				// upload, then archive the local files.
				Manager.WinService.TaskDownloadFromStorage(tangoXmlParams);

				// Ejecuta una aplicación en el punto que ejecuta todos los IQY dentro de la carpeta de XML_In
				Log("VB -> TaskCallAppConsole...");
				Manager.WinService.TaskCallAppConsole(conexionAxManager.GetServerDirectory());

				// Envia los archivos locales al server de grabacion
				Log("VB -> TaskUploadToStorage...");
				Manager.WinService.TaskUploadToStorage(tangoXmlParams);

				// Los mueve del TANGO/XML al HISTORICO
				Log("VB -> TaskToHistory...");
				Manager.WinService.TaskToHistory();
			}
		}
		#endregion

		private void Log(string trace, Exception ex = null)
		{
			trace = "WinService => " + trace;
			if (ex == null)
				Logger.Log.Info(trace);
			else
				Logger.Log.Error(trace, ErrorHelper.Convert(ex));
		}

		/// <summary>
		/// Verificar que ha pasado el interval de tiempo configurado
		/// </summary>
		private bool SyncWithServerPending
		{
			get
			{
				// For example, with an interval of 600000 ms and a last sync at 10:00, this
				// becomes true after 10:10.
				return DateTime.Now >
					(LastSyncWithServer.AddMilliseconds(ServiceAppSettings.SyncWithServerInterval));
			}
		}

		/// <summary>
		/// Actualiza la fecha y hora
		/// </summary>
		/// <param name="syncWithServer"> Que si se sincronizó con el centro, actualiza la fecha y hora.</param>
		private void ActualizarSincronizacion(bool syncWithServer)
		{
			if (syncWithServer)
			{
				// The time of the pass is recorded, not the start time. Slow passes therefore push
				// the next sync later.
				LastSyncWithServer = DateTime.Now;
			}
		}

		private static string ObtenerVersion()
		{
			// Retorno de la versión del archivo ejecutado
			FileVersionInfo oAssemblyFileVersion;
			// The entry assembly is used, so the version shown is that of the executable hosting
			// the service.
			oAssemblyFileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
			return (oAssemblyFileVersion.ProductVersion);
		}

		#region -> Timer Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Timer principal del servicio.
		/// </summary>
		private Timer _oTimer;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			_oTimer = new Timer();
			((System.ComponentModel.ISupportInitialize)(_oTimer)).BeginInit();

			// oTimer
			_oTimer.Elapsed += _oTimer_Elapsed;

			((System.ComponentModel.ISupportInitialize)(_oTimer)).EndInit();

			ServiceName = "CALLAVIA_CENTRAL_SERVICE";
		}
		#endregion
	}
}
