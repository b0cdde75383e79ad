/*
 * Each test works against a fresh Entorno, which the tests use for the central's actor data, the
 * links and the server directory, and drives the client through Manager, Context and
 * UpdaterHelper. Central answers in these tests come from the stub central shown with them. Tests
 * that need actors with pending actions or a published version swap in the ActoresConAcciones data
 * through Reiniciar.
 */
using System;
using System.IO;
using System.Linq;
using Callavia.Central.Client;
using Callavia.Central.Client.Commons.Exceptions;
using Callavia.Central.Enum;
using Callavia.Central.Model;
using Xunit;

namespace Callavia.Tests.Client
{
    /// <summary>
    /// Llamadas a la central: actores, vínculos, actualizaciones e intercambio de paquetes.
    /// </summary>
    public class CentralTests : IDisposable
    {
        /// <summary>
        /// Actors file in the stub central's format. The first actor carries ForzarDesvincular and
        /// the second SoloTransfiere. The version 99.0 is published for the application id that
        /// ConsultaSiHayUnaVersionNueva checks.
        /// </summary>
        private const string ActoresConAcciones = "{ \"Versiones\": { \"d1a9e54e-9e59-4da3-9ab0-a0ad99740db7\": \"99.0\" }, \"Actores\": [" +
            "{ \"IdCentral\": 10, \"NroSucursal\": 1, \"NombreActor\": \"N\", \"NombreCentral\": \"C\", \"HlNumber\": \"100200\", \"Accion\": \"ForzarDesvincular\" }," +
            "{ \"IdCentral\": 10, \"NroSucursal\": 2, \"NombreActor\": \"S\", \"NombreCentral\": \"C\", \"HlNumber\": \"100200\", \"Accion\": \"SoloTransfiere\" }] }";

        /// <summary>
        /// xUnit builds one class instance per test and calls Dispose after it, so each test starts
        /// on its own Entorno.
        /// </summary>
        private Entorno entorno = new Entorno();

        public void Dispose() => entorno.Dispose();

        /// <summary>
        /// The current environment is disposed before the new one is built from the given actors
        /// JSON, so the two never run side by side.
        /// </summary>
        private void Reiniciar(string actores)
        {
            entorno.Dispose();
            entorno = new Entorno(actores);
        }

        [Fact]
        public void ChequeaLaConexionConLaCentral()
        {
            Assert.True(Context.HaveNetConnection());
            entorno.DetenerCentral();
            Assert.False(Context.HaveNetConnection());
        }

        [Fact]
        public void ListaLosActoresDelNumeroDeLlave()
        {
            // The stub central filters actors by HlNumber, so an unknown number such as "999"
            // gives an empty list rather than an error.
            Assert.Equal(new[] { 1, 2, 3 }, Manager.AppDesktop.ObtenerActores(Entorno.Hl).Select(x => x.NroSucursal));
            Assert.Equal("CENTRAL_DEMO", Manager.AppDesktop.ObtenerActores(Entorno.Hl)[0].NombreCentral);
            Assert.Empty(Manager.AppDesktop.ObtenerActores("999"));
        }

        [Fact]
        public void VinculaYDesvinculaUnaEmpresa()
        {
            var actor = new BaseActor { IdCentral = 10, NroSucursal = 1 };
            // The stub central reports IdEstado 1 for a key with no link and 2 once it is linked.
            Assert.Equal(1, Manager.AppDesktop.ActorVinculado(actor).IdEstado);

            // Vincular otra vez el mismo actor reemplaza el vínculo (Vincular pide uno solo).
            Entorno.Vincular(1, 1);
            var vinculo = Entorno.Vincular(1, 1);

            Assert.Equal("EMPRESA_NORTE", vinculo.NombreEmpresa);
            Assert.True(vinculo.Habilitada);
            var estado = Manager.AppDesktop.ActorVinculado(actor);
            Assert.Equal(new[] { "EMPRESA_NORTE", "empresa_norte" }, new[] { estado.Empresa, estado.Base });
            Manager.Default.AppConfig.Reload();
            Assert.Single(Manager.Default.AppConfig.Links(true));

            Manager.AppDesktop.Desvincular();

            Assert.Equal(1, Manager.AppDesktop.ActorVinculado(actor).IdEstado);
            Assert.Empty(Manager.Default.AppConfig.Links(true));
            // Once the link is removed, the stub central answers actor/accion with an error, which
            // the client is expected to raise as CentralException.
            Assert.Throws<CentralException>(() => Manager.AppDesktop.ObtenerEstadoActor());
        }

        [Fact]
        public void LaAccionDelActorSigueAlVinculo()
        {
            Entorno.Vincular(1, 3);
            var nuevo = Manager.AppDesktop.ObtenerEstadoActor();
            // The stub central reports 1 while the link is unconfirmed, whatever the actor's
            // Accion says. That value is expected to equal VincularNuevo.
            Assert.Equal((int)AccionActorEnum.VincularNuevo, nuevo.AccionActor);

            // Actualizar confirms the link. From then on the central maps the actor's Accion name,
            // so SoloTransfiere gives 3 and ForzarDesvincular gives 2.
            Manager.AppDesktop.Actualizar(nuevo);

            Assert.Equal((int)AccionActorEnum.SoloTransfiere, Manager.AppDesktop.ObtenerEstadoActor().AccionActor);
            Assert.True(Manager.AppDesktop.ObtenerEstadoActor().Transfiere);
            Manager.Default.AppConfig.Reload();
            Assert.Equal(Manager.EstadoVinculada, Manager.Default.AppConfig.Links(true).Single().Estado);

            Reiniciar(ActoresConAcciones);
            Entorno.Vincular(1, 1);
            Manager.AppDesktop.Actualizar(Manager.AppDesktop.ObtenerEstadoActor());
            Assert.Equal((int)AccionActorEnum.ForzarDesvincular, Manager.AppDesktop.ObtenerEstadoActor().AccionActor);
        }

        [Fact]
        public void ConsultaSiHayUnaVersionNueva()
        {
            var id = new Guid("d1a9e54e-9e59-4da3-9ab0-a0ad99740db7");
            // This passes only if the default data publishes no newer version for this id. After
            // the restart, 99.0 is newer than the client's version.
            Assert.False(UpdaterHelper.CreateUpdaterClient(id).NeedUpdate);
            Reiniciar(ActoresConAcciones);
            var updater = UpdaterHelper.CreateUpdaterClient(id);
            Assert.True(updater.NeedUpdate);
            Assert.Contains("99.0", updater.UpdateMessage);
        }

        [Fact]
        public void UnPaqueteViajaDeUnaSucursalAOtra()
        {
            var norte = Entorno.Vincular(1, 1);
            var sur = Entorno.Vincular(2, 2);
            Callavia.Central.Client.Model.EmpresaInfo recibida = null;
            Manager.Default.SetNotificationHandler(x => recibida = x);
            // Both branches share the XML folders of the same HL number.
            var xmlParams = AxConnectionManager.Get(Entorno.Hl).GetXmlParams();

            var manager = Manager.WinService;
            manager.LoginToEmpresa(norte);
            manager.Empresa.GenerateDataForUde(1, xmlParams);
            manager.TaskUploadToStorage(xmlParams);
            // After uploading from branch 1, the package row is Sent.
            Assert.Equal((byte)StatusCodeEnum.Sent, manager.Empresa.TnPaquete.GetRowsForDebug(1).Rows[0]["StatusCode"]);

            manager.LoginToEmpresa(sur);
            // The stub central hands a package only to another branch of the same central that has
            // not received it yet. It then marks the package as delivered to that branch.
            manager.TaskDownloadFromStorage(xmlParams);
            var paquete = manager.Empresa.TnPaquete.GetRowsForDebug(1).Rows[0];
            Assert.Equal((byte)StatusCodeEnum.Received, paquete["StatusCode"]);
            Assert.Equal(1, paquete["NroSucursal"]);
            Assert.Equal(new object[] { "Pedido", "Alta", "PED-0001" }, new[] { paquete["TipoTarea"], paquete["Operacion"], paquete["PedidoPaquete"] });
            Assert.Same(sur, recibida);
            var archivo = (string)paquete["Name"];
            Assert.Contains("PED-0001", File.ReadAllText(Path.Combine(xmlParams.XmlInPath, archivo)));

            // The console stub moves each file from XML_In to XML and logs one line per file.
            // ChequearMantenimiento is then expected to mark the row Processed.
            manager.TaskCallAppConsole(entorno.ServerDirectory);
            Assert.True(File.Exists(Path.Combine(xmlParams.XmlPath, archivo)));
            manager.ChequearMantenimiento();
            Assert.Equal((byte)StatusCodeEnum.Processed, manager.Empresa.TnPaquete.GetRowsForDebug(1).Rows[0]["StatusCode"]);
            manager.TaskToHistory();
            Assert.True(File.Exists(Path.Combine(xmlParams.HistoricoPath, archivo)));

            manager.LoginToEmpresa(norte);
            manager.TaskUploadToStorage(xmlParams);
            // Back on branch 1, the upload pass asks paquetes/tomado. It turns true once any
            // branch took the package, so the sent row becomes Status.
            Assert.Equal((byte)StatusCodeEnum.Status, manager.Empresa.TnPaquete.GetRowsForDebug(1).Rows[0]["StatusCode"]);
            // This clears the handler set at the start so it does not capture notifications from
            // other tests.
            Manager.Default.SetNotificationHandler((Action<Callavia.Central.Client.Model.EmpresaInfo>)null);
        }
    }
}
