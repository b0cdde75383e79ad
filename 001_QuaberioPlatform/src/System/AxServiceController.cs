using System;
using System.Diagnostics;
using System.ServiceProcess;

namespace Quaberio.Platform.System
{

	/// <summary>
	/// Proporciona métodos para iniciar, detener o realizar otras operaciones en un servicio de Windows.
	/// </summary>
	public class AxServiceController : IDisposable
	{
        /// <summary>
        /// Gets o sets el ServiceController.
        /// </summary>
        protected ServiceController serviceController { get; set; }

        /// <summary>
        /// Inicializa un nueva instancia de la clase <see cref="AxServiceController"/> asociandolo a un servicio en esta máquina.
        /// </summary>
        /// <param name="serviceName">Nombre del servicio al que se le asociará el objeto.</param>
        public AxServiceController (string serviceName)
        {
            serviceController = new ServiceController(serviceName);
        }

        /// <summary>
        /// Inicializa un nueva instancia de la clase <see cref="AxServiceController"/> asociandolo a un servicio en  una máquina.
        /// </summary>
        /// <param name="serviceName">Nombre del servicio al que se le asociará el objeto.</param>
        /// <param name="machineName">Nombre de la máquina que contiene el servicio.</param>
        public AxServiceController (string serviceName, string machineName)
        {
            serviceController = new ServiceController(serviceName, machineName);
        }

        /// <summary>
        /// Obtiene el nombre para mostrar para el ServiceController.
        /// </summary>
        public string GetDisplayName
        {
            get{ return serviceController.DisplayName; }
        }

        /// <summary>
        /// Obtiene un nombre constante que el código utilice para identificar el servicio.
        /// </summary>
        public string GetServiceName
        {
            get { return serviceController.ServiceName; }
        }

        /// <summary>
        /// Obtiene la descripción del estado en particular de esta instancia del <see cref="ServiceController"/>.
        /// </summary>
        public string GetServiceDescriptionStatus
        {
            get
            {
                string lStatus = string.Empty;

                // Pending states fold into the state they are moving toward, except
                // ContinuePending, which counts as paused. Any other value gives an empty string.
                switch (serviceController.Status)
                {
                    case ServiceControllerStatus.Paused:
                    case ServiceControllerStatus.PausePending:
                    case ServiceControllerStatus.ContinuePending:
                        lStatus = "Pausado";
                        break;
                    case ServiceControllerStatus.Running:
                    case ServiceControllerStatus.StartPending:
                        lStatus = "Ejecutándose";
                        break;
                    case ServiceControllerStatus.Stopped:
                    case ServiceControllerStatus.StopPending:
                        lStatus = "Detenido";
                        break;
                }
                return lStatus;
            }
        }

        /// <summary>
        /// Obtiene el estado actual del servicio.
        /// </summary>
        public ServiceControllerStatus GetServiceStatus
        {
            get { return serviceController.Status; }
        }

        /// <summary>
        /// Obtiene el nombre del equipo en el que reside el servicio.
        /// </summary>
        public string GetMachineName
        {
            get { return serviceController.MachineName; }
        }

        /// <summary>
        /// Inicia el servicio.
        /// </summary>
        /// <param name="requireElevation">Booleano que indica si es necesario elevar para inicializar el servicio.</param>
        public void StartService(bool requireElevation = false)
        {
            // With elevation, net.exe is started and not awaited, so the Refresh below can still
            // see the old status.
            if (requireElevation)
                this.NetStart();
            else
                serviceController.Start();

            // Refresh drops the cached Status so later reads query the service again.
            serviceController.Refresh();
        }

        /// <summary>
        /// Detiene este servicio y los servicios que dependen de él.
        /// </summary>
        /// <param name="requireElevation">Booleano que indica si es necesario elevar para detener el servicio.</param>
        public void StopService(bool requireElevation = false)
        {
            if (requireElevation)
                this.NetStop();
            else
                serviceController.Stop();

            serviceController.Refresh();
        }

        /// <summary>
        /// Pausa el servicio.
        /// </summary>
        public void PauseService()
        {
            serviceController.Pause();
            serviceController.Refresh();
        }

        /// <summary>
        /// Reanuda un servicio de ejecución después de estar pausado.
        /// </summary>
        public void ContinueService()
        {
            serviceController.Continue();
            serviceController.Refresh();
        }

        /// <summary>
        /// Actualiza el objeto <see cref="AxServiceController"/>.
        /// </summary>
        public void RefreshService()
        {
            serviceController.Refresh();
        }

        /// <summary>
        /// Libera los recursos usados en <see cref="AxServiceController"/>.
        /// </summary>
        public void Dispose()
        {
            serviceController.Dispose();
        }

        /// <summary>Ejecuta el comando net sobre el servicio.</summary>
        protected void NetCmdProcess(string command, string serviceName)
        {
            ProcessStartInfo StartInfo = new ProcessStartInfo();
            StartInfo.FileName = "net.exe";
            StartInfo.Arguments = string.Format("{0} \"{1}\"", command, serviceName);
            // The runas verb asks Windows to run net.exe elevated, which may show a UAC prompt.
            StartInfo.Verb = "runas";
            StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            // Fire and forget: no wait and no exit code check, so failures of net.exe are not
            // reported here.
            using (Process process = new Process() { StartInfo = StartInfo })
                process.Start();
        }

        /// <summary>Inicia un servicio</summary>
        protected void NetStart()
        {
            NetCmdProcess("start", serviceController.ServiceName);
        }

        /// <summary>Detiene un servicio</summary>
        protected void NetStop()
        {
            NetCmdProcess("stop", serviceController.ServiceName);
        }
    }
}
