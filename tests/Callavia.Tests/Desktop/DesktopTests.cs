/*
 * Drives the desktop program's forms and views directly. It reads private fields and calls private
 * methods through reflection instead of clicking, so no modal dialog opens. Activar hands
 * "Name=value" parameters to ActiveCompany; as the first test shows, that selects the system and
 * company and also logs Manager.AppDesktop into the company. The debug tests build their data in
 * AbrirDebug, then page and filter it through the DebugForm's grids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Callavia.Central.AppDesktop;
using Callavia.Central.AppDesktop.Controls;
using Callavia.Central.AppDesktop.Forms;
using Callavia.Central.AppDesktop.Model;
using Callavia.Central.Client;
using Callavia.Central.Client.ModelDb;
using Callavia.Tests.Client;
using Xunit;
using FormPrincipal = Callavia.Central.AppDesktop.Form;

namespace Callavia.Tests.Desktop
{
    /// <summary>
    /// Programa de escritorio: elección de la empresa, primera vista, vistas y ventana de debug,
    /// sin abrir diálogos modales.
    /// </summary>
    public class DesktopTests : IDisposable
    {
        /// <summary>
        /// Private instance members only, so the helpers below can't reach static or public
        /// members.
        /// </summary>
        private const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly Entorno entorno = new Entorno();

        public void Dispose()
        {
            // ActiveCompany is used through static members, so its selection is cleared before the
            // environment is disposed. Otherwise the next test would start with this one's company
            // chosen.
            ActiveCompany.SetHlNumber(null);
            ActiveCompany.SetCompany(null);
            entorno.Dispose();
        }

        /// <summary>
        /// Reads a private field by name. A wrong name makes GetField return null, and the call
        /// then fails with NullReferenceException.
        /// </summary>
        private static T Campo<T>(object objeto, string nombre) => (T)objeto.GetType().GetField(nombre, Privado).GetValue(objeto);

        /// <summary>
        /// Invokes a private method by name. GetMethod given only a name throws
        /// AmbiguousMatchException if the method is overloaded. Exceptions thrown by the method
        /// arrive wrapped in TargetInvocationException.
        /// </summary>
        private static object Llamar(object objeto, string nombre, params object[] argumentos) => objeto.GetType().GetMethod(nombre, Privado).Invoke(objeto, argumentos);

        /// <summary>
        /// Parameters are passed as "Name=value" strings.
        /// </summary>
        private static void Activar(int idEmpresa) => ActiveCompany.SetParameters(new[] { "HLNumber=" + Entorno.Hl, "CompanyID=" + idEmpresa });

        /// <summary>
        /// Every row's Id cell must hold a boxed int; the cast fails on any other type, a null cell
        /// included.
        /// </summary>
        private static int[] Ids(DataGridView grilla) => grilla.Rows.Cast<DataGridViewRow>().Select(x => (int)x.Cells["Id"].Value).ToArray();

        [Fact]
        public void LosParametrosEligenLaEmpresa()
        {
            Activar(2);

            Assert.Equal(Entorno.Hl, ActiveCompany.HlNumber);
            Assert.Equal("EMPRESA_SUR", ActiveCompany.Company.Name);
            // Activating also logs Manager.AppDesktop into the chosen company, whose database here
            // is empresa_sur for EMPRESA_SUR.
            Assert.Equal("empresa_sur", Manager.AppDesktop.Empresa.DbName);

            // The company is cleared first, so the next assert shows that a non-numeric CompanyID
            // selects nothing. Otherwise it would still see the company chosen before.
            ActiveCompany.SetCompany(null);
            ActiveCompany.SetParameters(new[] { "HLNumber=" + Entorno.Hl, "CompanyID=dos" });
            Assert.False(ActiveCompany.HasCompany);

            // Un argumento sin '=' no es un parámetro, y un nombre repetido vale por el último.
            ActiveCompany.SetParameters(new[] { "/debug", "HLNumber=" + Entorno.Hl, "CompanyID=1", "CompanyID=2" });
            Assert.Equal("EMPRESA_SUR", ActiveCompany.Company.Name);
        }

        [Fact]
        public void LaPrimeraVistaDependeDeLaEmpresa()
        {
            using (var form = new FormPrincipal())
            {
                // Before any company is active the form starts on ContextView; once Activar has
                // run, the initial control becomes MainView.
                Assert.IsType<ContextView>(Campo<BaseControl>(form, "currentControl"));
                Activar(1);
                using (var vista = (BaseControl)Llamar(form, "GetInitialControl"))
                {
                    Assert.IsType<MainView>(vista);
                }
            }
        }

        [Fact]
        public void ContextViewListaLosSistemas()
        {
            using (var vista = new ContextView())
            {
                // After ReloadData the systems combo holds exactly the one system of the
                // environment.
                vista.ReloadData();
                Assert.Equal(new object[] { Entorno.Hl }, Campo<ComboBox>(vista, "cbSystem").Items.Cast<object>());
            }
        }

        [Fact]
        public void LinkFormAceptaLaSucursalDeLaEmpresa()
        {
            Activar(1);
            // Picks the system's actor with branch 1. Single throws if there is none or more than
            // one.
            var actor = Manager.AppDesktop.ObtenerActores(Entorno.Hl).Single(x => x.NroSucursal == 1);
            using (var form = new LinkForm(null))
            {
                // The form is built with null. CheckBranchNumber must accept branch 1 for company
                // 1 when given the actor and the system key.
                Assert.True((bool)Llamar(form, "CheckBranchNumber", actor, Entorno.Hl));
            }
        }

        [Fact]
        public void MainViewMuestraLosVinculosDeLaEmpresa()
        {
            Activar(1);
            // Links company 1 to branch 1, so the view has exactly one link to show.
            Entorno.Vincular(1, 1);
            using (var vista = new MainView())
            {
                vista.ReloadData();
                // The grid's DataSource is read as RowEmpresa items, and Assert.Single fails
                // unless there is exactly one.
                var fila = Assert.Single((IEnumerable<RowEmpresa>)Campo<DataGridView>(vista, "dgvVinculos").DataSource);
                Assert.Equal(new object[] { 1, "EMPRESA_NORTE", 10, 1, "SUCURSAL_NORTE", "empresa_norte" },
                    new object[] { fila.Id, fila.Name, fila.IdCentral, fila.NroSucursal, fila.SucursalSeltemex, fila.DbName });
            }
        }

        /// <summary>
        /// Empresa 1 vinculada con cuatro paquetes: los de sus tres UDE (Alta PED-0001, ya
        /// subido; Alta PED-0002; Baja PED-0003) y uno importado. La ventana pagina de a 2 (el
        /// App.config de las pruebas).
        /// </summary>
        private DebugForm AbrirDebug()
        {
            Activar(1);
            Entorno.Vincular(1, 1);
            var xmlParams = AxConnectionManager.Get(Entorno.Hl).GetXmlParams();
            var empresa = Manager.AppDesktop.Empresa;
            // Generates one package for each UDE, in the order GetUdesForDebug returns them, and
            // keeps the new package ids. ids[0] is the first UDE's package.
            var ids = empresa.TnUde.GetUdesForDebug().AsEnumerable().Select(x => empresa.GenerateDataForUde((int)x["Id"], xmlParams)).ToList();
            // Only Id and Name are set on the package passed to the upload.
            Manager.AppDesktop.UploadFileForDebug(new TnPaquete { Id = ids[0], Name = "subido.xml" });
            File.WriteAllText("importado.xml", "<pedido />");
            // Importing adds a fourth package, which gets the highest id, 4.
            Manager.AppDesktop.ImportFileToDebug(Path.GetFullPath("importado.xml"), xmlParams);
            return new DebugForm();
        }

        [Fact]
        public void DebugFormMuestraUdesYPaquetesPorPagina()
        {
            using (var form = AbrirDebug())
            {
                var udes = Campo<DataGridView>(form, "dgvUdeDebug");
                // At two UDEs per page, three UDEs fill page 0 with 1 and 2 and page 1 with 3.
                // Page 2 is empty instead of raising an error.
                Llamar(form, "RefreshUdeDataGrid", 0);
                Assert.Equal(new[] { 1, 2 }, Ids(udes));
                Llamar(form, "RefreshUdeDataGrid", 1);
                Assert.Equal(new[] { 3 }, Ids(udes));
                Llamar(form, "RefreshUdeDataGrid", 2);
                Assert.Empty(Ids(udes));

                var paquetes = Campo<DataGridView>(form, "dgvPaqueteDebug");
                Llamar(form, "SearchData", 0);
                // Four packages at two per page give the pager combo two entries.
                Assert.Equal(2, Campo<ComboBox>(form, "comboDebugPager").Items.Count);
                Llamar(form, "SearchData", 0);
                // Packages come newest first: page 0 holds 4 and 3, and page 1 holds 2 and 1.
                Assert.Equal(new[] { 4, 3 }, Ids(paquetes));
                Llamar(form, "SearchData", 1);
                Assert.Equal(new[] { 2, 1 }, Ids(paquetes));
            }
        }

        [Fact]
        public void CadaFiltroDeFilterFormEligeSusPaquetes()
        {
            using (var form = AbrirDebug())
            using (var filtros = new FilterForm())
            {
                var paquetes = Campo<DataGridView>(form, "dgvPaqueteDebug");
                // Each case sets one filter box and names the single package that filter must
                // leave. The imported package 4 matches "Import"; the uploaded package 1 matches
                // "Sent" and "Subido"; the Baja UDE's package is 3; and PED-0002's package is 2.
                var casos = new (TextBox Caja, string Texto, int Id)[]
                {
                    (filtros.txtNombreTarea, "Import", 4),
                    (filtros.txtDescripcionEstado, "Sent", 1),
                    (filtros.txtResultado, "Subido", 1),
                    (filtros.txtOperacion, "Baja", 3),
                    (filtros.txtPaquetePedido, "PED-0002", 2)
                };
                foreach (var caso in casos)
                {
                    caso.Caja.Text = caso.Texto;
                    form.FilterAll(filtros);
                    Assert.Equal(new[] { caso.Id }, Ids(paquetes));
                    // Refrescar con el filtro puesto muestra los mismos paquetes.
                    Llamar(form, "SearchData", 0);
                    Assert.Equal(new[] { caso.Id }, Ids(paquetes));
                    // The box is cleared before the next case, so only one filter is active at a
                    // time.
                    caso.Caja.Text = string.Empty;
                }
                // Applying the now empty boxes once more leaves the form unfiltered.
                form.FilterAll(filtros);
            }
        }

        [Fact]
        public void ElLogSeLeeMientrasSuEscritorLoTieneAbierto()
        {
            using (var form = AbrirDebug())
            using (var escritor = new FileStream("abierto.log", FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                var linea = System.Text.Encoding.Default.GetBytes("linea del servicio\n");
                escritor.Write(linea, 0, linea.Length);
                // Flush hands the bytes to the file before the form reads it; otherwise they could
                // still sit in the FileStream buffer.
                escritor.Flush();
                // SelectLogFile gets the full path and a log button. The log text box must then
                // hold the line exactly, newline included.
                Llamar(form, "SelectLogFile", Path.GetFullPath("abierto.log"), Campo<MetroFramework.Controls.MetroButton>(form, "btnLog0"));
                Assert.Equal("linea del servicio\n", Campo<RichTextBox>(form, "txt_log").Text);
            }
        }

        [Fact]
        public void ElInterruptorDePausaGuardaIsPaused()
        {
            using (var form = AbrirDebug())
            {
                var pausa = Campo<CheckBox>(form, "cb_findMostRecent");
                // Checking and then unchecking the pause box saves IsPaused to AppConfig.xml at
                // once each time, with no separate save step.
                pausa.Checked = true;
                Assert.Contains("<IsPaused>true</IsPaused>", File.ReadAllText("AppConfig.xml"));
                pausa.Checked = false;
                Assert.Contains("<IsPaused>false</IsPaused>", File.ReadAllText("AppConfig.xml"));
            }
        }
    }
}
