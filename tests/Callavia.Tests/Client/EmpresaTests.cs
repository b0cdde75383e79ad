/*
 * Exercises the client library against the sample system: listing systems and companies, login,
 * connection strings, the saved AppConfig, the company database structure, package generation from
 * UDEs, and importing and exporting packages. xUnit builds a new instance for each test, so each
 * test gets its own Entorno and disposes it afterwards. Most calls go through Manager.AppDesktop,
 * which holds the company last logged into. For that reason Ingresar logs in and checks the
 * structure before any test uses the Empresa it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Callavia.Central.Client;
using Callavia.Central.Client.Model;
using Callavia.Central.Client.Utils;
using Callavia.Central.Enum;
using Xunit;

namespace Callavia.Tests.Client
{
    /// <summary>
    /// Sistemas y empresas de Tango, configuración compartida y base de datos de la empresa.
    /// </summary>
    public class EmpresaTests : IDisposable
    {
        private readonly Entorno entorno = new Entorno();

        public void Dispose() => entorno.Dispose();

        /// <summary>
        /// Logs into the company using the connection string the system gives for that id, then
        /// checks its structure. ChequearEstructura is called on Manager.AppDesktop, so it runs
        /// against whatever company the login left there. The returned Empresa is the one
        /// Manager.AppDesktop holds, so a later login replaces it.
        /// </summary>
        private static Empresa Ingresar(int idEmpresa)
        {
            Manager.AppDesktop.LoginToEmpresa(idEmpresa, AxConnectionManager.Get(Entorno.Hl).ConnStrEmpresa(idEmpresa));
            Manager.AppDesktop.ChequearEstructura();
            return Manager.AppDesktop.Empresa;
        }

        [Fact]
        public void ListaLosSistemasYLasEmpresasDelSistema()
        {
            // Only one system is expected, and logging out and back in must both report success.
            Assert.Equal(new[] { Entorno.Hl }, AxConnectionManager.ObtenerSistemas());
            var conexion = AxConnectionManager.Get(Entorno.Hl);
            Assert.True(conexion.LogOut() && conexion.Login());
            // Companies are compared as "Id Name" strings, in the order ObtenerEmpresas returns
            // them.
            Assert.Equal(new[] { "1 EMPRESA_NORTE", "2 EMPRESA_SUR" }, conexion.ObtenerEmpresas().Select(x => $"{x.Id} {x.Name}"));
            // The expected path is built with Path.Combine, so the separator matches the platform
            // running the tests.
            Assert.Equal(Path.Combine("Tango", "Server", "XML_In"), conexion.GetXmlParams().XmlInPath);
        }

        [Fact]
        public void RechazaUnaContraseñaErronea()
        {
            // Rewrites the password in the tango.xml of the working directory. Replace only
            // changes the file if it holds that exact attribute; otherwise the text stays as it
            // was and the login would not be rejected.
            File.WriteAllText("tango.xml", File.ReadAllText("tango.xml").Replace("password=\"tango\"", "password=\"otra\""));
            Assert.False(AxConnectionManager.Get(Entorno.Hl).Login());
        }

        [Fact]
        public void LaCadenaDeConexionAbreLaBaseConElNumeroDeSucursal()
        {
            var connectionString = AxConnectionManager.Get(Entorno.Hl).ConnStrEmpresa(2);
            // The connection string ends with the company's database file name, in lower case.
            Assert.EndsWith("empresa_sur.db", connectionString);
            Manager.AppDesktop.LoginToEmpresa(2, connectionString);
            // After logging in with that string, the branch number read from the company is 2, the
            // same as its id in this data.
            Assert.Equal(2, Manager.AppDesktop.GetEmpresaNroSucursal());
            // Assert.Throws needs exactly Exception, so for the unknown id 9 a derived exception
            // type would fail the test.
            Assert.Throws<Exception>(() => AxConnectionManager.Get(Entorno.Hl).ConnStrEmpresa(9));
        }

        [Fact]
        public void AppConfigSeGuardaYSeRecarga()
        {
            var config = Manager.Default.AppConfig;
            config.IsPaused = true;
            config.Empresas.Add(new EmpresaInfo { IdEmpresa = 1, LlaveSucursal = Entorno.Hl, NroSucursal = 1, Habilitada = true });
            config.Empresas.Add(new EmpresaInfo { IdEmpresa = 2, LlaveSucursal = Entorno.Hl, NroSucursal = 2, Habilitada = false });
            config.SaveChanges();
            // The object is changed after SaveChanges, so the asserts below show what Reload read
            // back and not what was left in memory.
            config.IsPaused = false;
            config.Empresas.Clear();

            config.Reload();

            Assert.True(config.IsPaused);
            // Links(true) counts both links, while Links(false) yields only the enabled one, id 1.
            // The flag decides whether disabled links are included.
            Assert.Equal(2, config.Links(true).Count);
            Assert.Equal(1, config.Links(false).Single().IdEmpresa);
            // GetItemsByKeyEmpresa matches both the key and the company id; an unknown key gives
            // an empty result instead of an exception.
            Assert.Equal(2, config.GetItemsByKeyEmpresa(Entorno.Hl, 2).Single().NroSucursal);
            Assert.Empty(config.GetItemsByKeyEmpresa("otro", 2));
        }

        [Fact]
        public void LaEstructuraSeCreaUnaSolaVez()
        {
            var empresa = Ingresar(1);
            empresa.GenerateDataForUde(1, AxConnectionManager.Get(Entorno.Hl).GetXmlParams());
            // Ingresar already checked the structure once. A second check after a package is
            // generated must keep that single package row, so the check doesn't rebuild the
            // tables.
            empresa.ChequearEstructura();
            Assert.Equal(1, empresa.TnPaquete.GetRowsForDebug(10).Rows.Count);
        }

        [Fact]
        public void GeneraPaquetesDeLasUdeHastaElLimiteDelCiclo()
        {
            var empresa = Ingresar(1);
            var xmlParams = AxConnectionManager.Get(Entorno.Hl).GetXmlParams();
            // One TaskGenerateData call stops at the cycle limit, giving two packages even though
            // three UDEs exist.
            Manager.AppDesktop.TaskGenerateData(xmlParams);
            Assert.Equal(2, empresa.TnPaquete.GetRowsForDebug(10).Rows.Count);
            Manager.AppDesktop.TaskGenerateData(xmlParams);
            // The two further calls bring the total to three packages, one for each UDE.
            Manager.AppDesktop.TaskGenerateData(xmlParams);

            var udes = empresa.TnUde.GetUdesForDebug();
            Assert.Equal(typeof(int), udes.Columns["Id"].DataType);
            // Every UDE's result starts with "Paquete ". Their task types come back in UDE order:
            // two Pedido and one Anulacion.
            Assert.All(udes.AsEnumerable(), x => Assert.StartsWith("Paquete ", (string)x["Resultado"]));
            Assert.Equal(new[] { "Pedido", "Pedido", "Anulacion" }, udes.AsEnumerable().Select(x => (string)x["TipoTarea"]));
            // Todos los paquetes, aunque sean más que la página pedida.
            var paquetes = empresa.TnPaquete.GetRowsForDebug(2);
            // Packages are listed newest first by Id. Row 0 is therefore package 3, made from the
            // Anulacion UDE; it is still Pending and tagged PED-0003 with branch 1.
            Assert.Equal(new[] { 3, 2, 1 }, paquetes.AsEnumerable().Select(x => (int)x["Id"]));
            Assert.Equal("Anulacion", paquetes.Rows[0]["TipoTarea"]);
            Assert.Equal((byte)StatusCodeEnum.Pending, (byte)paquetes.Rows[0]["StatusCode"]);
            Assert.Equal("PED-0003", paquetes.Rows[0]["PedidoPaquete"]);
            Assert.Equal(1, (int)paquetes.Rows[0]["NroSucursal"]);
            // An id with no UDE throws Exception instead of returning.
            Assert.Throws<Exception>(() => empresa.GenerateDataForUde(99, xmlParams));
        }

        [Fact]
        public void ImportaEscribeYBorraPaquetes()
        {
            var empresa = Ingresar(2);
            File.WriteAllText("pedido.xml", "<pedido numero=\"X\" />");
            Manager.AppDesktop.ImportFileToDebug(Path.GetFullPath("pedido.xml"), AxConnectionManager.Get(Entorno.Hl).GetXmlParams());
            var fila = empresa.TnPaquete.GetRowsForDebug(10).Rows[0];
            // The full path is passed in, but the row keeps only the file name.
            Assert.Equal("pedido.xml", fila["Name"]);
            Assert.Equal((byte)StatusCodeEnum.Pending, fila["StatusCode"]);

            // The stored input comes back as the same text that was imported.
            empresa.TnPaquete.WriteInputDataToFile((int)fila["Id"], "salida.xml");
            Assert.Equal("<pedido numero=\"X\" />", File.ReadAllText("salida.xml"));
            // Asking for the output of a package that was only imported throws Exception.
            Assert.Throws<Exception>(() => empresa.TnPaquete.WriteOutputToFile((int)fila["Id"], "recibo.xml"));

            // DeleteForDebug takes a list of ids. Once the only package is deleted, the first page
            // is empty.
            empresa.TnPaquete.DeleteForDebug(new List<int> { (int)fila["Id"] });
            Assert.Equal(0, empresa.TnPaquete.GetRowsForDebug(10).Rows.Count);
        }

        /// <summary>
        /// The page count is a ceiling division: 0 rows need 0 pages, 10 rows at 10 per page need
        /// 1, and 11 rows need 2.
        /// </summary>
        [Theory]
        [InlineData(0, 10, 0)]
        [InlineData(10, 10, 1)]
        [InlineData(11, 10, 2)]
        public void CuentaLasPaginasNecesarias(int filas, int porPagina, int paginas)
        {
            Assert.Equal(paginas, new Page().countRows(filas, porPagina));
        }
    }
}
