using System;
using System.Linq;
using Callavia.Central.Client.Model;

namespace Callavia.Central.Client
{
    /// <summary>
    /// Administra una empresa de Tango vinculada con la central: su base de datos, el vínculo y el
    /// intercambio de paquetes. Cada instancia tiene su propia empresa; la configuración es una
    /// sola para todas.
    /// </summary>
    public partial class Manager : IDisposable
    {
        private static readonly Lazy<AppConfig> configuracion = new Lazy<AppConfig>(() =>
        {
            var appConfig = new AppConfig();
            appConfig.Reload();
            return appConfig;
        });

        public static Manager Default { get; } = new Manager(null);
        public static Manager AppDesktop { get; } = new Manager(null);
        public static Manager WinService { get; } = new Manager(null);

        private NotificationEvent notificationEvent;
        private Action<EmpresaInfo> maintenanceHandler;
        private EmpresaInfo empresaInfo;
        private int idEmpresa;

        private Manager(NotificationEvent notificationEvent)
        {
            this.notificationEvent = notificationEvent;
        }

        public static Manager Get(NotificationEvent notificationEvent)
        {
            return new Manager(notificationEvent);
        }

        public AppConfig AppConfig => configuracion.Value;

        /// <summary>
        /// Empresa en la que se ingresó; null antes de LoginToEmpresa.
        /// </summary>
        public Empresa Empresa { get; private set; }

        public void SetNotificationHandler(NotificationEvent handler)
        {
            notificationEvent = handler;
        }

        /// <summary>
        /// Se llama con la empresa cuando una descarga guardó paquetes nuevos (solo el de Default).
        /// </summary>
        public void SetNotificationHandler(Action<EmpresaInfo> handler)
        {
            maintenanceHandler = handler;
        }

        public void LoginToEmpresa(int idEmpresa, string connectionString)
        {
            LogOutEmpresa();
            Empresa = new Empresa(connectionString);
            this.idEmpresa = idEmpresa;
            empresaInfo = AppConfig.Links(true).FirstOrDefault(x => x.IdEmpresa == idEmpresa && x.DbName == Empresa.DbName);
            Notify($"Ingreso a la empresa {idEmpresa} ({Empresa.DbName})");
        }

        public void LoginToEmpresa(EmpresaInfo empresaInfo)
        {
            LoginToEmpresa(empresaInfo.IdEmpresa, AxConnectionManager.Get(empresaInfo.LlaveSucursal).ConnStrEmpresa(empresaInfo.IdEmpresa));
            this.empresaInfo = empresaInfo;
        }

        public void LogOutEmpresa()
        {
            Empresa = null;
            empresaInfo = null;
        }

        /// <summary>
        /// Indica si el vínculo de la empresa está habilitado en AppConfig.
        /// </summary>
        public bool Habilitada()
        {
            return empresaInfo != null && AppConfig.Links(false).Any(x => MismoActor(x, empresaInfo));
        }

        public int GetEmpresaNroSucursal()
        {
            return Empresa.GetEmpresaNroSucursal();
        }

        public void ChequearEstructura()
        {
            Empresa.ChequearEstructura();
        }

        public void Dispose()
        {
            LogOutEmpresa();
        }

        private EmpresaInfo Vinculo => empresaInfo ?? throw new InvalidOperationException($"La empresa {idEmpresa} no está vinculada");

        private static bool MismoActor(EmpresaInfo a, EmpresaInfo b)
        {
            return a.IdCentral == b.IdCentral && a.NroSucursal == b.NroSucursal;
        }

        private void Notify(string message, Exception e = null)
        {
            var handler = notificationEvent ?? Default.notificationEvent;
            if (handler != null)
            {
                handler(message, e);
            }
            else if (e == null)
            {
                Logger.Log.Info(message);
            }
            else
            {
                Logger.Log.Error(message, ErrorHelper.Convert(e));
            }
        }
    }
}
