/*
 * Shows a debug window for the active company with three tabs. The first is a Ude grid that can be
 * filtered in memory and used to generate data. The second is a paged package grid with bulk
 * actions: download, import, resend, delete, pull from storage and filter. The third tails one of
 * four log files and reloads it every 3 seconds when the file changes. Most button actions run
 * between StartProcess and EndProcess, which lock the tabs and the recent-search box; per-row
 * outcomes gather in listErrors and EndProcess shows them in one popup. The package grid reads
 * from _dt, which holds either the current page of fresh data or, while Settings.Default.filter is
 * 1, the whole filtered set. rowsSelected keeps the chosen package ids so the selection survives
 * sorting and reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Callavia.Central.Client;
using Callavia.Central.Client.Utils;
using Callavia.Central.Client.ModelDb;
using Callavia.Central.Enum;
using Callavia.Central.AppDesktop.Forms;
using System.ServiceProcess;
using Callavia.Central.AppDesktop.Properties;

namespace Callavia.Central.AppDesktop
{
    public partial class DebugForm : MetroProgressForm
    {
        /// <summary>
        /// Ends each per-row entry. It is also appended alone at the end of a batch, so the summary
        /// list is never empty when EndProcess runs.
        /// </summary>
        private const string NEW_LINE = "\n";
        /// <summary>
        /// Page index zero. Every action that changes package data reloads the grid from its first
        /// page.
        /// </summary>
        private const int RESET_PAGE = 0;
        private const int NEED_PAGE = 1;
        private const int MIN_PAGE = 2;
        
        #region Declaración de variables

        /// <summary>
        /// Rows per page of the package grid; CountTotalRows slices _dt or the fresh table with
        /// this size.
        /// </summary>
        private int maximumRowsSize = Client.Configuration.DesktopAppSettings.MaxGridPageRows;
        /// <summary>
        /// Rows per page of the Ude grid. It starts with the same setting as the package grid but
        /// is read only by RefreshUdeDataGrid.
        /// </summary>
        private int maxRowsPerPage = Client.Configuration.DesktopAppSettings.MaxGridPageRows;

        //logs
        private string PATH_SELTEMEXSVC_LOG => Path.Combine(CommonAppDataPath, SELTEMEXSVC_LOG);
        /// <summary>
        /// Each log path is rebuilt on every use by joining the machine-wide application data
        /// folder with one of the relative paths below.
        /// </summary>
        private string PATH_SELTEMEX_LOG => Path.Combine(CommonAppDataPath, SELTEMEX_LOG);
        private string PATH_CONSOLE_LOG => Path.Combine(CommonAppDataPath, CONSOLE_LOG);
        private string PATH_BULKCONSOLE_LOG => Path.Combine(CommonAppDataPath, BULKCONSOLE_LOG);

        //varios
        private const string SELTEMEXSVC_LOG = @"Quaberio\Seltemex\Log\SeltemexSvc.log";
        /// <summary>
        /// Relative log locations: btnLog0 shows the service log, btnLog1 the desktop application
        /// log, btnLog2 the console log and btn_bulkconsolelog the bulk console log.
        /// </summary>
        private const string SELTEMEX_LOG = @"Quaberio\Seltemex\Log\Seltemex.log";
        private const string CONSOLE_LOG = @"Quaberio\Logs\Ax_CallaviaCentral.Console.log";
        private const string BULKCONSOLE_LOG = @"Quaberio\Logs\SeltemexBulkConsole.log";

        /// <summary>
        /// The CommonApplicationData special folder, shared by all users of the machine.
        /// </summary>
        private string CommonAppDataPath => Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

        /// <summary>
        /// Connection manager of the active company. Its GetXmlParams() result goes to Ude data
        /// generation, XML import and the storage download.
        /// </summary>
        private AxConnectionManager _connectionHlnumber;
        /// <summary>
        /// Polls the selected log; created and started in InitTimers and disposed when the form
        /// closes.
        /// </summary>
        private Timer timerAutoRefreshLog;
        /// <summary>
        /// Only its countRows is used; it turns a row count into the total that the pager controls
        /// are built from.
        /// </summary>
        private Page page;
        /// <summary>
        /// Path of the log being shown; GetTail opens it and the timer compares its write time.
        /// </summary>
        private string _selectedLog;
        /// <summary>
        /// Write time seen at the last successful read. Setting it to DateTime.MinValue makes the
        /// next timer tick reload the file.
        /// </summary>
        private DateTime lastWrite;//para detectar cambios en el log
        /// <summary>
        /// Appended to by WriteDebugErrorMsg; EndProcess shows it in a popup and clears it, so each
        /// operation reports only its own entries.
        /// </summary>
        private StringBuilder listErrors;//listado de errores en el proceso
        /// <summary>
        /// Holds ids, not row positions, so RefreshSelectedRows can find the same packages again
        /// after a sort or a reload.
        /// </summary>
        private List<int> rowsSelected;//listado de id's de paquetes seleccionados
        /// <summary>
        /// Current package rows: the page slice of fresh data when unfiltered, or every row that
        /// matched the filter while Settings.Default.filter is 1.
        /// </summary>
        private DataTable _dt;//base de datos
        /// <summary>
        /// Current Ude page. The two search boxes set its DefaultView.RowFilter, and
        /// ClearSearchByNames resets it.
        /// </summary>
        private DataTable _dtDebug;//tabla especifica para el debug
        /// <summary>
        /// Created on the first filter click and reused, so the filter boxes keep what was typed
        /// last time.
        /// </summary>
        private FilterForm form;
        #endregion
        public DebugForm()
        {
            // Keeps the grids and the tab strip usable when the window is shrunk.
            MinimumSize = new System.Drawing.Size(800, 400);

            // Must run first: it creates every control and wires the event handlers that the init
            // calls below can trigger.
            InitializeComponent();
            _connectionHlnumber = AxConnectionManager.Get(ActiveCompany.HlNumber);
            // The error list and selection list are created before InitFindMostRecent, because
            // checking the box there runs a handler that writes to listErrors.
            listErrors = new StringBuilder();
            rowsSelected = new List<int>();
            // When the config says paused, setting Checked raises
            // cb_findMostRecent_CheckedChanged, which saves the flag again and restarts the
            // service.
            InitFindMostRecent();
            SetControlsState();
            // The timer starts at once, but its ticks do nothing until the Logs tab is selected.
            InitTimers();
            InitPager();
            // Besides filling the labels, this logs the service in to the company.
            InitSysCompanyData();
            InitDataGridPaquete();
            InitDataGridUde();
        }

        /// <summary>
        /// Each log button passes its own file and itself, so the highlighted button always matches
        /// the file on screen.
        /// </summary>
        private void btnLog0_Click(object sender, EventArgs e)
        {
            SelectLogFile(PATH_SELTEMEXSVC_LOG, btnLog0);
        }

        private void btnLog1_Click(object sender, EventArgs e)
        {
            SelectLogFile(PATH_SELTEMEX_LOG, btnLog1);
        }

        private void btnLog2_Click(object sender, EventArgs e)
        {
            SelectLogFile(PATH_CONSOLE_LOG, btnLog2);
        }

        private void Btn_bulkconsolelog_Click(object sender, EventArgs e)
        {
            SelectLogFile(PATH_BULKCONSOLE_LOG, btn_bulkconsolelog);
        }
        /// <summary>
        /// Vacía los archivos de log
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_DeleteLog_Click(object sender, EventArgs e)
        {
            try
            {
                StartProcess();
                string msg = "¿Ésta seguro de eliminar los registros de la Base de datos?";
                // Only OK goes on; Cancel leaves every log untouched.
                if (DialogResult.OK == MessageBox.Show(this, msg, "Desactivar búsqueda de logs con fallos", MessageBoxButtons.OKCancel))
                {
                    // Each existing file is truncated to zero length rather than deleted; a
                    // missing file is skipped.
                    if (File.Exists(PATH_SELTEMEXSVC_LOG))
                        File.WriteAllText(PATH_SELTEMEXSVC_LOG, String.Empty);
                    if (File.Exists(PATH_SELTEMEX_LOG))
                        File.WriteAllText(PATH_SELTEMEX_LOG, String.Empty);
                    if (File.Exists(PATH_CONSOLE_LOG))
                        File.WriteAllText(PATH_CONSOLE_LOG, String.Empty);
                    if (File.Exists(PATH_BULKCONSOLE_LOG))
                        File.WriteAllText(PATH_BULKCONSOLE_LOG, String.Empty);
                    // Redraws the current tab; on the Logs tab the emptied file now shows as
                    // blank.
                    RefreshAll();
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
            finally
            {
                EndProcess();
            }
        }

        private void Tb_idUdeSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Filters the Ude table in memory; the text is read on KeyUp, once the pressed key is
            // in the box.
            _dtDebug.DefaultView.RowFilter = "TipoTarea LIKE '%" + EscapeFilterValue(tb_idUdeSearch.Text) + "%'";
        }

        private void Tb_nameUdeSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Setting RowFilter replaces the type filter, so only the box typed in last filters
            // the grid.
            _dtDebug.DefaultView.RowFilter = "Nombre LIKE '%" + EscapeFilterValue(tb_nameUdeSearch.Text) + "%'";
        }

        /// <summary>
        /// Página anterior del pager
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tb_PagerDebugUpward_Click(object sender, EventArgs e)
        {
            // Steps back one page and clamps at the first. With SelectedIndex 0 the value -1
            // becomes 0, so page 0 is loaded again.
            int previousIndex = comboDebugPager.SelectedIndex - 1;
            if (previousIndex < 0)
            {
                previousIndex = 0;
                SearchData(previousIndex);
            }
            SearchData(previousIndex);
        }

        /// <summary>
        /// Página siguiente del pager
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAfterGotoPage_Click(object sender, EventArgs e)
        {
            // Steps forward one page and clamps at the last. With 5 pages and SelectedIndex 4, the
            // value 5 becomes 4.
            int nextIndex = comboDebugPager.SelectedIndex + 1;
            if (nextIndex > comboDebugPager.Items.Count - 1)
            {
                nextIndex = comboDebugPager.Items.Count - 1;
                SearchData(nextIndex);
            }
            SearchData(nextIndex);
        }

        /// <summary>
        /// Busqueda directa seleccionando la nro pagina del pager
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_pagerDataDebug_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SearchData itself can set SelectedIndex through UpdatePageCount or
            // RefreshPagerControls, which raises this handler again when the index changes.
            int currentIndex = ((ComboBox)sender).SelectedIndex;
            SearchData(currentIndex);
        }
        /// <summary>
        /// Abre el formulario de filtros y aplica el filtro elegido
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FInd_filter_data(object sender, EventArgs e)
        {
            if (form == null) form = new FilterForm();

            form.MdiParent = MdiParent;
            form.FormBorderStyle = FormBorderStyle.None;
            // The dialog is modal; FilterAll runs after it closes, whatever way it was closed.
            form.ShowDialog();
            this.FilterAll(form);
        }

        private void ClearFindResults(object sender, EventArgs e)
        {
            ClearSearchByNames();
        }

        private void FindById(object sender, EventArgs e)
        {
            // TextChanged fires on every edit, but only an emptied box acts here: both boxes and
            // the Ude filter are cleared. Typed text is filtered through the KeyUp handlers.
            if (string.IsNullOrEmpty(tb_idUdeSearch.Text))
                ClearSearchByNames();
        }

        private void FindByName(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tb_nameUdeSearch.Text))
                ClearSearchByNames();
        }

        void InitFindMostRecent()
        {
            // Shows the saved paused state, so the box matches a recent search left running
            // earlier.
            if (Client.Manager.Default.AppConfig.IsPaused)
                cb_findMostRecent.Checked = true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F5 refreshes whichever tab is visible, like the Refresh button but without resetting
            // the filter flag.
            if (keyData == Keys.F5)
            {
                StartProcess();
                RefreshAll();
                EndProcess();
            }
            // The base call still runs, so F5 is passed on after the refresh.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Se realiza la detección de cambios del archivo la tab de logs y se refresca automáticamente cada 3 segundos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerAutoRefreshLog_Tick(object sender, EventArgs e)
        {
            // Index 2 is the Logs tab; the file is reread only when its last write time differs
            // from the one stored by RefreshLog.
            if (tabControl1.SelectedIndex == 2 && checkBoxAutoRefresh.Checked)
                //si la fecha no es la misma de la última escritura del archivo
                if (File.GetLastWriteTime(_selectedLog) != lastWrite)
                    RefreshLog();
        }

        private void DebugForm_Load(object sender, EventArgs e)
        {
            // Runs after the constructor. No package row is selected yet, so the grid action
            // buttons start disabled.
            AddTooltips();
            UpdateToolButtonGridFunctions();
            RefreshAll();
            WriteLog("Iniciando pantalla de debug");
        }

        private void DebugForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (cb_findMostRecent.Checked)
            {
                // Closing is allowed only after OK; OK clears the paused flag in the saved config,
                // and Cancel sets e.Cancel to keep the form open.
                if (MessageBox.Show("¿Está seguro de abandonar la búsqueda de paquetes recientes?", "Desactivar búsqueda de logs con fallos", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    Client.Manager.Default.AppConfig.IsPaused = false;
                    Client.Manager.Default.AppConfig.SaveChanges();
                }
                else
                    e.Cancel = true;
            }
        }

        private void DebugForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The log timer ends with the form, so it does not tick against disposed controls.
            timerAutoRefreshLog.Dispose();
            try
            {
                // Any failure is caught and logged again with its exception.
                WriteLog("Finalizando pantalla de debug");
            }
            catch (Exception ex)
            {
                WriteLog("No se pudo escribir el log", ex);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Resetting the flag makes CountTotalRows page fresh data instead of the last filter
            // result.
            Properties.Settings.Default.filter = 0;
            StartProcess();
            RefreshAll();
            EndProcess();
        }

        private void cb_findMostRecent_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                StartProcess();
                // The entry goes to the log and to listErrors, so EndProcess also shows it in a
                // popup.
                WriteLog(string.Format("Activando/Desactivando búsqueda de paquetes con errores: '{0}'", cb_findMostRecent.Checked));

                //actualiza en el settings del desktop
                Client.Manager.Default.AppConfig.IsPaused = cb_findMostRecent.Checked;
                Client.Manager.Default.AppConfig.SaveChanges();

                //reinicia el servicio para que tome el cambio
                if (cb_findMostRecent.Checked)
                    MostRecentSearch();
            }
            catch (Exception ex)
            {
                Error(ex);
            }
            finally
            {
                EndProcess();
            }
        }

        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no page numbers yet, the pager controls stay hidden until SearchData fills
            // them.
            if (comboDebugPager.Items.Count == 0)
                SetPagerControlState();
            // Loads the newly selected tab, so each switch reads fresh data.
            RefreshAll();
        }

        #region DataGrid

        private void DgvPaqueteDebug_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The button state follows the selection, because with no selected rows the action
            // buttons are disabled.
            UpdateToolButtonGridFunctions();
            // The list is rebuilt from the grid's selection rather than toggled, so it always
            // mirrors the rows highlighted after the click.
            rowsSelected.Clear();
            foreach (DataGridViewRow row in dgvPaqueteDebug.SelectedRows)
                rowsSelected.Add(GridRowHelper.Id(row));
        }

        private void DgvPaqueteDebug_Sorted(object sender, EventArgs e)
        {
            // Sorting can change which rows are selected, so the stored ids are applied again.
            RefreshSelectedRows();
        }

        #endregion DataGrid

        #region PaginadoUde

        private void BtnGenerateXml_Click(object sender, EventArgs e)
        {
            try
            {
                StartProcess();
                AxConnectionManager cnManager = AxConnectionManager.Get(ActiveCompany.HlNumber);
                // Each selected Ude is handled on its own. A failure is recorded for that row and
                // the loop moves on to the next.
                foreach (DataGridViewRow row in dgvUdeDebug.SelectedRows)
                {
                    try
                    {
                        Client.Manager.AppDesktop.Empresa.GenerateDataForUde(GridRowHelper.Id(row), _connectionHlnumber.GetXmlParams());
                        DebugSuccessful(row);
                    }
                    catch (Exception ex)
                    {
                        DebugError(row, ex);
                    }
                }
                // This line makes listErrors non-empty even with no rows selected, so EndProcess
                // always shows a summary.
                WriteDebugErrorMsg(NEW_LINE);
            }
            catch (Exception ex)
            {
                WriteDebugErrorMsg(NEW_LINE);
                Error(ex);
            }
            finally
            {
                EndProcess();
            }
        }

        private void BtnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                StartProcess();
                // Selecting also rebuilds rowsSelected through the click handler, so later reloads
                // keep every row selected.
                SelectAndDeselectPaquetes(true);
                WriteDebugErrorMsg("Seleccionados todos los registros");
            }
            catch (Exception ex)
            {
                Error(ex);
            }
            finally
            {
                EndProcess();
            }
        }

        private void BtnDeselect_Click(object sender, EventArgs e)
        {
            try
            {
                StartProcess();
                SelectAndDeselectPaquetes(false);
                WriteDebugErrorMsg("Deseleccionados todos los registros");
            }
            catch (Exception ex)
            {
                Error(ex);
            }
            finally
            {
                EndProcess();
            }
        }

        /// <summary>
        /// Download the InputData from the selected orders // Obtener el DataInput de los
        /// paquetes seleccionados de la base de datos
        /// https://docs.microsoft.com/en-us/dotnet/api/system.windows.forms.folderbrowserdialog?view=netframework-4.7.2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                StartProcess();

                // Nothing is written unless a folder is picked; Cancel skips the whole loop and
                // the reload.
                FolderBrowserDialog folderBD = new FolderBrowserDialog();
                if (folderBD.ShowDialog() == DialogResult.OK)
                {
                    string path = folderBD.SelectedPath;
                    foreach (DataGridViewRow row in dgvPaqueteDebug.SelectedRows)
                    {
                        // Rows whose status is not in the allowed list are reported as
                        // incompatible instead of downloaded.
                        if (RowHasStatus(row, GetAllowedDownloadStatus()))
                        {
                            try
                            {
                                // File name comes from the package name; a package named A1 in
                                // folder C:\out gives C:\out\A1.xml.
                                string basePath = Path.Combine(path, GridRowHelper.Name(row) + ".xml");
                                // Input is written for every allowed status; output is written as
                                // well only for Sent or Status, using the same path.
                                if (RowHasStatus(row, GetAllowedDataInputStatus()))
                                    Client.Manager.AppDesktop.Empresa.TnPaquete.WriteInputDataToFile(GridRowHelper.Id(row), basePath);
                                if (RowHasStatus(row, GetAllowedDataOutputStatus()))
                                    Client.Manager.AppDesktop.Empresa.TnPaquete.WriteOutputToFile(GridRowHelper.Id(row), basePath);
                                DebugSuccessful(row);
                            }
                            catch (Exception ex)
                            {
                                DebugError(row, ex);
                            }
                        }
                        else
                            DebugErrorIncompatible(row);
                    }
                    WriteDebugErrorMsg("Los archivos han sido descargados");
                    // Reloads page 0 so the grid reflects any change made by the writes.
                    SearchData(RESET_PAGE);
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
            finally
            {
                EndProcess();
            }
        }

        /// <summary>
        /// Importa xml input/output, así se pordrá reenviar la tarea luego para obtener una
        /// respuesta. // Permite subir un archivo XML con dato de entrada/recibo en la base de
        /// datos para reenviar entrega de la tarea
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            try
            {
                StartProcess();
                OpenFileDialog file = new OpenFileDialog();
                // Only one XML file can be picked at a time.
                file.Multiselect = false;
                file.Filter = "xml files (*.xml)|*.xml";
                if (file.ShowDialog(this) == DialogResult.OK)
                {
                    // InitialDirectory is left at its empty default here, so filename is the
                    // dialog's FileName, which already holds the full path.
                    string filename = file.InitialDirectory + file.FileName;
                    // The file and the company's XML parameters go to the client, which stores the
                    // data for resending.
                    Client.Manager.AppDesktop.ImportFileToDebug(filename, _connectionHlnumber.GetXmlParams());
                    SearchData(RESET_PAGE);
                    WriteDebugErrorMsg("Archivo subido");
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
            finally
            {
                EndProcess();
            }
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            // Only packages already sent or with a status can be resent; other rows are reported
            // as incompatible.
            StatusCodeEnum[] allowCodes = new StatusCodeEnum[] { StatusCodeEnum.Sent, StatusCodeEnum.Status };
            try
            {
                StartProcess();
                foreach (DataGridViewRow row in dgvPaqueteDebug.SelectedRows)
                {
                    if (RowHasStatus(row, allowCodes))
                    {
                        try
                        {
                            // Rebuilds the package from the grid cells alone, with id, name,
                            // status and branch number, before handing it to the upload.
                            TnPaquete paquete = new TnPaquete
                            {
                                Id = GridRowHelper.Id(row),
                                Name = GridRowHelper.Name(row),
                                StatusCode = GridRowHelper.StatusCode(row),
                                IdSucursal = GridRowHelper.NroSucursal(row)
                            };
                            Client.Manager.AppDesktop.UploadFileForDebug(paquete);
                            DebugSuccessful(row);
                        }
                        catch (Exception ex)
                        {
                            DebugError(row, ex);
                        }
                    }
                    else
                        DebugErrorIncompatible(row);
                }
                WriteDebugErrorMsg("Subida archivo");
                SearchData(RESET_PAGE);
            }
            catch (Exception ex)
            {
                Error(ex);
            }
            finally
            {
                EndProcess();
            }
        }
        /// <summary>
        /// Permite deescargar un paquete
        /// </summary>
        private void BtnDowloadFromStorage_Click(object sender, EventArgs e)
        {
            try
            {
                StartProcess();
                // Runs the service's storage download for this company, then page 0 is reloaded to
                // show the new rows.
                Client.Manager.WinService.TaskDownloadFromStorage(_connectionHlnumber.GetXmlParams());
                WriteDebugErrorMsg("Datos actualizados desde el repositorio");
                SearchData(RESET_PAGE);
            }
            catch (Exception ex)
            {
                Error(ex);
            }
            finally
            {
                EndProcess();
            }
        }

        private void BtnDeleteWOY_Click(object sender, EventArgs e)
        {
            try
            {
                StartProcess();
                string msg = "¿Está seguro de eliminar los pedidos seleccionados de la Base de Datos?";
                if (DialogResult.OK == MessageBox.Show(this, msg, "Desactivar búsqueda de logs con fallos", MessageBoxButtons.OKCancel))
                {
                    // Ids of every selected row are sent in one delete call; rows of other pages
                    // are not included.
                    List<int> ids = new List<int>();
                    foreach (DataGridViewRow row in dgvPaqueteDebug.SelectedRows)
                        ids.Add(GridRowHelper.Id(row));
                    Client.Manager.AppDesktop.Empresa.TnPaquete.DeleteForDebug(ids);
                    // Redraws the current tab after the delete.
                    RefreshAll();
                }
            }
            catch (Exception ex)
            {
                Error(ex);
                _dt?.Dispose();
            }
            finally
            {
                EndProcess();
            }
        }

        #endregion PaginadoUde

        #region Methods

        public void StartProcess()
        {
            // Besides the base progress handling, the tabs and the recent-search box are locked so
            // the user cannot switch context mid-operation.
            StartProcess(this);
            cb_findMostRecent.Enabled = false;
            tabControl1.Enabled = false;
        }
        private void DebugError(DataGridViewRow row, Exception ex)
        {
            WriteDebugErrorMsg(row, "Error en la operación", ex);
        }
        private void DebugSuccessful(DataGridViewRow row)
        {
            WriteDebugErrorMsg(row, "OK");
        }
        /// <summary>
        /// Debug Incompatible error
        /// </summary>
        /// <param name="row"></param>
        private void DebugErrorIncompatible(DataGridViewRow row)
        {
            WriteDebugErrorMsg(row, "Estado incompatible");
        }
        public override void EndProcess()
        {
            // Unlocks the controls locked by StartProcess, then shows the collected messages once.
            base.EndProcess();
            cb_findMostRecent.Enabled = true;
            tabControl1.Enabled = true;
            if (listErrors.Length > 0)
            {
                CreateDebugErrorMsg();
                listErrors.Clear();
            }
        }
        /// <summary>
        /// Construye un texto que describe los errores en el grid
        /// </summary>
        /// <param name="row"></param>
        /// <param name="msg"></param>
        /// <param name="e"></param>
        private void WriteDebugErrorMsg(DataGridViewRow row, string msg, Exception e = null)
        {
            // For task T on branch B with message OK, this gives "Tarea: T - Sucursal: B - Estado:
            // OK" followed by NEW_LINE, and AppendLine adds another break, so entries appear
            // separated by an empty line.
            WriteDebugErrorMsg(
                $"Tarea: {GridRowHelper.NombreTarea(row)}" +
                $" - Sucursal: {GridRowHelper.DescSucursal(row)}" +
                $" - Estado: {msg}{NEW_LINE}", e);
        }
        /// <summary>
        /// Función para escribir um error desde varios luigares de la aplicación y en especial para
        /// almacenarlo en la lista de errores y poder mostrarlo
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="e"></param>
        private void WriteDebugErrorMsg(string msg, Exception e = null)
        {
            // Every message is both kept for the popup and written to the log with its exception,
            // if any.
            listErrors.AppendLine(msg);
            WriteLog(msg, e);
        }
        /// <summary>
        /// Crear mensaje de popup
        /// </summary>
        private void CreateDebugErrorMsg()
        {
            MessageBox.Show(listErrors.ToString());
        }
        /// <summary>
        /// Indica si el estado de la fila está entre los permitidos
        /// </summary>
        /// <param name="row"></param>
        /// <param name="allowCodes"></param>
        /// <returns></returns>
        private bool RowHasStatus(DataGridViewRow row, params StatusCodeEnum[] allowCodes)
        {
            // The status cell is read as a byte and cast to StatusCodeEnum, so a row passes when
            // its code equals any value in allowCodes.
            byte statusCode = GridRowHelper.StatusCode(row);
            return allowCodes.Contains((StatusCodeEnum)statusCode);
        }
        private void SetControlsState()
        {
            // The Metro buttons honour BackColor only with UseCustomBackColor set;
            // SetStatePanelControlsLog relies on this to highlight the active log.
            btnLog0.UseCustomBackColor = true;
            btn_bulkconsolelog.UseCustomBackColor = true;
            btnLog1.UseCustomBackColor = true;
            btnLog2.UseCustomBackColor = true;
            // Auto refresh starts on, and the desktop application log is the default file.
            checkBoxAutoRefresh.Checked = true;
            _selectedLog = PATH_SELTEMEX_LOG;
            SetStatePanelControlsLog(btnLog1);
        }
        private void InitTimers()
        {
            // 3000 ms, the polling period for log changes.
            timerAutoRefreshLog = new Timer() { Interval = 3000 };
            timerAutoRefreshLog.Tick += TimerAutoRefreshLog_Tick;
            timerAutoRefreshLog.Start();
        }
        private void InitPager()
        {
            page = new Page();
        }
        private void InitDataGridUde()
        {
            // The Ude grid stretches its columns to the width; the package grid sizes them to
            // their content.
            dgvUdeDebug.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvUdeDebug.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvUdeDebug.AllowUserToAddRows = false;
        }
        private void InitDataGridPaquete()
        {
            dgvPaqueteDebug.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvPaqueteDebug.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPaqueteDebug.AllowUserToAddRows = false;
        }
        private void InitSysCompanyData()
        {
            // Takes the first company entry matching the active HlNumber and company id.
            Client.Model.EmpresaInfo row = Client.Manager.AppDesktop.AppConfig.GetItemsByKeyEmpresa(ActiveCompany.HlNumber, ActiveCompany.Company.Id).First();
            // Prepares the service's connection for this company before any data is read.
            Client.Manager.WinService.LoginToEmpresa(row);//prepare connection for host
            txt_Server.Text = "Server: " + row.Servidor;
            txt_database.Text = "Database: " + row.DbName;
            txtSysCompanyName.Text = "Name: " + row.NombreEmpresa;
            txtSysBranch.Text = "Branch: " + row.NombreSucursal;
            txtSysBranchLlave.Text = "Branch key: " + row.LlaveSucursal;
            lblSysBranchNumber.Text = $"Branch Number: {row.NroSucursal}";
            lbl_sysCentral.Text = "Central: " + row.NombreCentral;
        }
        private StatusCodeEnum[] GetAllowedDataOutputStatus()
        {
            // Statuses for which an output file is also written when downloading.
            return new StatusCodeEnum[] { StatusCodeEnum.Sent, StatusCodeEnum.Status };
        }
        /// <summary>
        /// Every package has its input, so every state can be written to a file.
        /// </summary>
        private StatusCodeEnum[] GetAllowedDownloadStatus()
        {
            return GetAllowedDataInputStatus();
        }
        private StatusCodeEnum[] GetAllowedDataInputStatus()
        {
            // Statuses for which the input is written; downloads accept the same set.
            return new StatusCodeEnum[] { StatusCodeEnum.Pending, StatusCodeEnum.Sent, StatusCodeEnum.Status, StatusCodeEnum.Received, StatusCodeEnum.Processed };
        }
        /// <summary>
        /// Selects or clears every package row of the page and stores the ids as a click does.
        /// </summary>
        private void SelectAndDeselectPaquetes(bool select)
        {
            if (select)
                dgvPaqueteDebug.SelectAll();
            else
                dgvPaqueteDebug.ClearSelection();
            // The click handler does not read its event arguments, so null is passed.
            DgvPaqueteDebug_CellClick(dgvPaqueteDebug, null);
        }
        /// <summary>
        /// Switches the log being viewed and highlights its button; the file is not changed.
        /// </summary>
        private void SelectLogFile(String filePath, MetroFramework.Controls.MetroButton btn)
        {
            try
            {
                if (_selectedLog != filePath)
                {
                    // Switching files resets the stored write time so the new file is never
                    // treated as already read.
                    lastWrite = DateTime.MinValue;
                    _selectedLog = filePath;
                }
                RefreshLog();
                SetStatePanelControlsLog(btn);
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }
        private void Error(Exception e, bool popup = true)
        {
            // With popup false the error is only logged, as MostRecentSearch does so that no
            // dialog interrupts the service restart.
            if (popup)
            {
                MessageBox.Show(e.Message, "Mensaje de error");
            }
            WriteLog("Ocurrió un error en el formulario de debug", e);
        }
        /// <summary>
        /// Refresca por tab cuál es el sector qué se está mostrando
        /// </summary>
        private void RefreshAll()
        {
            // Tab order is Udes (0), Paquetes (1), Logs (2); each refresh starts from page 0.
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    RefreshUdeDataGrid(RESET_PAGE);
                    break;

                case 1:
                    SearchData(RESET_PAGE);
                    break;

                case 2:
                    RefreshLog();
                    break;
            }
        }
        /// <summary>
        /// Obtiene una porción del texto del log
        /// </summary>
        /// <param name="e"></param>
        /// <param name="lines"></param>
        /// <returns></returns>
        private string GetTail(System.Text.Encoding e, int lines)
        {
            int currentLines = 0;
            // Holds the encoded bytes of the line break written inside the verbatim literal; the
            // same array is reused as the read buffer.
            var bytesNewLine = e.GetBytes(@"
");
            // Read only, sharing write access, so a log that its writer still holds open can be
            // read.
            using (FileStream fs = new FileStream(_selectedLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Scans backward one byte at a time from the end, comparing a break-sized window
                // at each offset.
                long pointer = 1;
                while (pointer < fs.Length)
                {
                    // After this read the stream position sits just past the window, so a match
                    // leaves it at the start of the text that follows the break.
                    fs.Seek(-pointer, SeekOrigin.End);
                    fs.Read(bytesNewLine, 0, bytesNewLine.Length);
                    if (e.GetString(bytesNewLine).Equals(@"
"))
                        if (++currentLines >= lines)
                        {
                            // Once enough breaks are counted, returns everything after the last
                            // counted one. A trailing break at the end of the file counts too.
                            bytesNewLine = new byte[fs.Length - fs.Position];
                            fs.Read(bytesNewLine, 0, bytesNewLine.Length);
                            return e.GetString(bytesNewLine);
                        }
                    pointer++;
                }
                // Fewer breaks than requested: the whole file is returned.
                fs.Seek(0, SeekOrigin.Begin);
                bytesNewLine = new byte[fs.Length];
                fs.Read(bytesNewLine, 0, bytesNewLine.Length);
                return e.GetString(bytesNewLine);
            }
        }

        private void RefreshLog()
        {
            try
            {
                // The box is cleared first, so a missing or blank path leaves it empty.
                txt_log.Clear();
                if (!String.IsNullOrWhiteSpace(_selectedLog) && File.Exists(_selectedLog))
                {
                    // Shows at most MaxLogRows lines from the end of the file, read with the
                    // system default encoding.
                    txt_log.Text = GetTail(Encoding.Default, Client.Configuration.DesktopAppSettings.MaxLogRows);
                    // Moving the caret to the end scrolls to the newest entries.
                    txt_log.SelectionStart = txt_log.Text.Length;
                    txt_log.ScrollToCaret();
                    // Stored so the timer reloads only after the file is written again.
                    lastWrite = File.GetLastWriteTime(_selectedLog);
                }
            }
            catch (Exception e)
            {
                // On failure the message is both logged and shown in the log box itself instead of
                // a popup.
                string errorMsg = $"No se ha podido recuperar el registro de log ({_selectedLog}). " +
                    $"Intente para el servicio y refresque manualmente";
                Callavia.Central.Client.Logger.Log.Error(errorMsg, e);
                txt_log.Clear();
                txt_log.AppendText(errorMsg);
            }
        }

        private void UpdateToolButtonGridFunctions()
        {
            // Every grid action button, Select all included, is enabled only while at least one
            // package row is selected.
            if (dgvPaqueteDebug.SelectedRows.Count > 0)
                SetEnabledToolButtonGridFunctions(true);
            else
                SetEnabledToolButtonGridFunctions(false);
        }

        private void SetEnabledToolButtonGridFunctions(bool flag)
        {
            btnSelect.Enabled = flag;
            btnDeselect.Enabled = flag;
            btnDownload.Enabled = flag;
            btnSend.Enabled = flag;
            btnDeleteWOY.Enabled = flag;
        }

        private void MostRecentSearch()
        {
            try
            {
                // Controls the local service by its service name; stopping needs CanStop and a
                // running state.
                ServiceController sc = new ServiceController("SELTEMEXSVC");
                if (sc.CanStop)
                {
                    //Stop if it is Running.
                    if (sc.Status == ServiceControllerStatus.Running)
                        sc.Stop();
                }
                // Each wait blocks the UI thread for at most 30 seconds; a service that does not
                // reach the state by then throws a TimeoutException, which is logged below.
                sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                //Run again if it is Stopped.
                if (sc.Status == ServiceControllerStatus.Stopped)
                    sc.Start();
                sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
            }
            catch (Exception e)
            {
                Error(e, false);
            }
        }

        private void SetStatePanelControlsLog(MetroFramework.Controls.MetroButton selBtn)
        {
            // Resets all four log buttons and then highlights only the chosen one.
            btnLog0.BackColor = System.Drawing.SystemColors.Control;
            btnLog2.BackColor = System.Drawing.SystemColors.Control;
            btn_bulkconsolelog.BackColor = System.Drawing.SystemColors.Control;
            btnLog1.BackColor = System.Drawing.SystemColors.Control;
            selBtn.BackColor = System.Drawing.SystemColors.ActiveCaption;
        }

        private void AddTooltips()
        {
            ToolTip toolTip = new ToolTip();
            // Set up the delay for the ToolTip.
            toolTip.AutoPopDelay = 10000;
            // Delays are in milliseconds: the tip appears after 200 ms and stays for 10 seconds.
            toolTip.InitialDelay = 200;
            toolTip.ReshowDelay = 200;
            // Force the ToolTip text to be displayed whether or not the form is active.
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(this.btnLog0, "Ver log del Servicio");
            toolTip.SetToolTip(this.btn_bulkconsolelog, "Ver log del SeltemexBulkConsole");
            toolTip.SetToolTip(this.btnLog1, "Ver log de la aplicación Desktop");
            toolTip.SetToolTip(this.btnLog2, "Ver log de la aplicación SeltemexConsole");
        }

        private void UpdatePageCount(int totalPages, int currentPage)
        {
            // Pager controls are shown when hidden or when there is more than one page; a single
            // page hides them again below.
            if (!comboDebugPager.Visible || totalPages > 1)
            {
                comboDebugPager.Visible = true;
                tb_PagerDebugUpward.Visible = true;
                btnAfterGotoPage.Visible = true;
            }
            // An empty combo means the first load, so the page numbers are built now.
            if (comboDebugPager.Items.Count <= 0)//its first time here
                RefreshPagerControls(totalPages);
            else if (totalPages == 1)
            {
                // With one page, the numbers are dropped and the controls hidden. With more, the
                // combo moves to the requested page.
                comboDebugPager.Items.Clear();
                SetPagerControlState();
            }
            else
                comboDebugPager.SelectedIndex = currentPage;
        }

        public void FilterAll(FilterForm filterForm)
        {
            // Setting the flag to 1 makes later paging read the stored filtered rows instead of
            // fresh data.
            Properties.Settings.Default.filter = 1;
            // Only the first non-empty box is applied, in this order: task, state, result,
            // operation, order; the rest are ignored.
            if (!string.IsNullOrEmpty(filterForm.txtNombreTarea.Text))
                FilterTask(filterForm.txtNombreTarea.Text);
            else if (!string.IsNullOrEmpty(filterForm.txtDescripcionEstado.Text))
                FilterState(filterForm.txtDescripcionEstado.Text);
            else if (!string.IsNullOrEmpty(filterForm.txtResultado.Text))
                FilterResult(filterForm.txtResultado.Text);
            else if (!string.IsNullOrEmpty(filterForm.txtOperacion.Text))
                FilterOperation(filterForm.txtOperacion.Text);
            else if (!string.IsNullOrEmpty(filterForm.txtPaquetePedido.Text))
                FilterPedido(filterForm.txtPaquetePedido.Text);
            else
            {
                // All boxes empty: the filter flag is reset and the current tab reloads
                // unfiltered.
                Properties.Settings.Default.filter = 0;
                RefreshAll();
            }
        }

        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so the value stays inside the quoted RowFilter literal: O'Neil
            // becomes O''Neil. A null value stays null.
            return value?.Replace("'", "''");
        }

        private void FilterTask(string task)
        {
            // Each filter fetches rows from the database, filters the view by one column with a
            // LIKE, and pages the matches from page 0.
            DataTable dtAllData = Client.Manager.AppDesktop.Empresa.TnPaquete.GetRowsForDebug(Client.Configuration.DesktopAppSettings.MaxGridPageRows);
            dtAllData.DefaultView.RowFilter = "TipoTarea LIKE '%" + EscapeFilterValue(task) + "%'";
            FillRowSearchResult(dtAllData);
        }

        private void FilterState(string state)
        {
            DataTable dtAllData = Client.Manager.AppDesktop.Empresa.TnPaquete.GetRowsForDebug(Client.Configuration.DesktopAppSettings.MaxGridPageRows);
            dtAllData.DefaultView.RowFilter = "DescEstado LIKE '%" + EscapeFilterValue(state) + "%'";

            FillRowSearchResult(dtAllData);
        }

        private void FilterResult(string result)
        {
            DataTable dtAllData = Client.Manager.AppDesktop.Empresa.TnPaquete.GetRowsForDebug(Client.Configuration.DesktopAppSettings.MaxGridPageRows);
            dtAllData.DefaultView.RowFilter = "Resultado LIKE '%" + EscapeFilterValue(result) + "%'";
            FillRowSearchResult(dtAllData);
        }

        private void FilterOperation(string operation)
        {
            DataTable dtAllData = Client.Manager.AppDesktop.Empresa.TnPaquete.GetRowsForDebug(Client.Configuration.DesktopAppSettings.MaxGridPageRows);
            dtAllData.DefaultView.RowFilter = "Operacion LIKE '%" + EscapeFilterValue(operation) + "%'";
            FillRowSearchResult(dtAllData);
        }

        private void FilterPedido(string pedido)
        {
            DataTable dtAllData = Client.Manager.AppDesktop.Empresa.TnPaquete.GetRowsForDebug(Client.Configuration.DesktopAppSettings.MaxGridPageRows);
            dtAllData.DefaultView.RowFilter = "PedidoPaquete LIKE '%" + EscapeFilterValue(pedido) + "%'";
            // Kept in _dt as well, so a refresh while the filter is set shows these packages.
            _dt = dtAllData.DefaultView.ToTable();
            // Binding the table binds its filtered DefaultView, so every matching order is shown
            // at once without paging.
            dgvPaqueteDebug.DataSource = dtAllData;
            // Hides the pager, as this filter shows all matches on one grid.
            SetPagerControlState();
        }

        private void ClearSearchByNames()
        {
            // Emptying the boxes raises FindById and FindByName, which call this method again; the
            // filter is then cleared.
            tb_idUdeSearch.Text = string.Empty;
            tb_nameUdeSearch.Text = string.Empty;
            _dtDebug.DefaultView.RowFilter = string.Empty;
        }

        private void SetPagerControlState()
        {
            comboDebugPager.Visible = false;
            tb_PagerDebugUpward.Visible = false;
            btnAfterGotoPage.Visible = false;
        }

        private void RefreshPagerControls(int totalItems)
        {
            // An empty combo: the numbers are added and the last page selected. Otherwise the
            // numbers are rebuilt only when the total changed.
            if (comboDebugPager.Items.Count - 1 < 0)
            {
                AddPagerControlItems(totalItems);
                // Selecting here raises Combo_pagerDataDebug_SelectedIndexChanged, which loads
                // that page.
                comboDebugPager.SelectedIndex = comboDebugPager.Items.Count - 1;
            }
            else if (comboDebugPager.Items.Count != totalItems)
                AddPagerControlItems(totalItems);//refresca control del pager
        }

        private void AddPagerControlItems(int totalItems)
        {
            comboDebugPager.Items.Clear();
            // Items show 1-based numbers for 0-based indexes; 3 pages give 1, 2, 3 at indexes 0,
            // 1, 2.
            for (int i = 0; i < totalItems; i++)
                _ = comboDebugPager.Items.Add(i + 1);
        }

        private void CleanPagerControlState(int selectedIndex)
        {
            // A negative index means nothing is selected, so the pager is hidden.
            if (selectedIndex < 0)
                SetPagerControlState();
        }

        /// <summary>
        /// Mostrar la busqueda de registros recibidos
        /// </summary>
        /// <param name="dt"></param>
        private void FillRowSearchResult(DataTable dt)
        {
            // ToTable copies only the rows that pass the view's RowFilter, so _dt holds just the
            // matches.
            _dt = dt.DefaultView.ToTable();
            SearchData(RESET_PAGE);
        }

        /// <summary>
        /// Pagina los registros obtenidos en el buscador de registros
        /// </summary>
        /// <param name="dt"> objeto temporal para obtener data de respaldo</param>
        /// <param name="totalRows">total de registros</param>
        /// <param name="pageIndex">paginacion de la progress bar</param>
        /// <returns></returns>
        private int CountTotalRows(DataTable dt, int totalRows, int pageIndex = 0)
        {
            // The total number of rows in the found data. Recalculate for filtered data
            int maxRow = 0;
            // The count of _dt is used only in filtered mode; in that mode _dt holds every match,
            // not just a page.
            if (_dt != null)
                maxRow = _dt.Rows.Count;

            // If there are filtered records
            if (Settings.Default.filter == 1)
            {
                // Filtered mode pages the stored matches; with 50 rows per page and pageIndex 2,
                // rows 101 to 150 are shown.
                totalRows = page.countRows(maxRow, maximumRowsSize);
                if (totalRows > 0)
                    dgvPaqueteDebug.DataSource = _dt.AsEnumerable().Skip(pageIndex * maximumRowsSize).Take(maximumRowsSize).CopyToDataTable();
            }
            else // Find-all without filtering (select * from Paquete)
            {
                // Unfiltered mode pages the fresh table and replaces _dt with that slice.
                totalRows = page.countRows(dt.Rows.Count, maximumRowsSize);
                if (totalRows > 0)
                {
                    // CopyToDataTable throws on an empty sequence, so an index past the last page
                    // ends in SearchData's error handler.
                    _dt = dt.AsEnumerable().Skip(pageIndex * maximumRowsSize).Take(maximumRowsSize).CopyToDataTable();
                    dgvPaqueteDebug.DataSource = _dt;
                }
            }
            // The incoming totalRows is overwritten; only the value from page.countRows is
            // returned.
            return totalRows;
        }
        /// <summary>
        /// Buscar Registros
        /// </summary>
        private void RefreshUdeDataGrid(int pageIndex = 0)
        {
            try
            {
                // Every Ude row is fetched, and only the requested page goes into _dtDebug.
                DataTable dtAllData = Client.Manager.AppDesktop.Empresa.TnUde.GetUdesForDebug();
                // The Ude grid is paged with maxRowsPerPage, which starts equal to the package
                // page size. The page is copied into an empty clone, so no rows give an empty table.
                _dtDebug = dtAllData.Clone();
                dtAllData.AsEnumerable().Skip(pageIndex * maxRowsPerPage).Take(maxRowsPerPage).CopyToDataTable(_dtDebug, LoadOption.OverwriteChanges);
                dgvUdeDebug.DataSource = _dtDebug;
                // The Id column is needed by GridRowHelper but hidden from view.
                dgvUdeDebug.Columns["Id"].Visible = false;
                dgvUdeDebug.Columns["DataInput"].HeaderText = "Input";
                dgvUdeDebug.Columns["Operacion"].HeaderText = "Operacion";
                dgvUdeDebug.Columns["PedidoPaquete"].HeaderText = "Pedido Paquete";
                dgvUdeDebug.Columns["Resultado"].HeaderText = "Resultado";
            }
            catch (Exception e)
            {
                Error(e);
                _dtDebug?.Dispose();
            }
        }
        /// <summary>
        /// Refresca la selección de paquetes desde la tabla que se muestra en pantalla
        /// </summary>
        private void RefreshSelectedRows()
        {
            // Clears the selection first, then reselects each row whose id is stored.
            dgvPaqueteDebug.ClearSelection();
            foreach (DataGridViewRow row in dgvPaqueteDebug.Rows)
                if (rowsSelected.Exists(x => x == GridRowHelper.Id(row)))
                {
                    row.Selected = true;
                }
        }

        private void SearchData(int index = 0)
        {
            try
            {
                // Datatable with data obtained from the desktop database
                DataTable dt = Client.Manager.AppDesktop.Empresa.TnPaquete.GetRowsForDebug(Client.Configuration.DesktopAppSettings.MaxGridPageRows);

                // The total decides whether the pager is built and the columns set up, or the grid
                // is emptied.
                int totalRows = 0;
                totalRows = CountTotalRows(dt, totalRows, index);

                if (totalRows > 0)
                {
                    // The pager numbers are refreshed first, then the combo is moved to the loaded
                    // page.
                    RefreshPagerControls(totalRows);
                    UpdatePageCount(totalRows, index);
                    // Id and the three data columns stay in the table for the row helpers and the
                    // download, but are hidden from view.
                    dgvPaqueteDebug.Columns["Id"].Visible = false;
                    dgvPaqueteDebug.Columns["DataInput"].Visible = false;
                    dgvPaqueteDebug.Columns["DataOutput"].Visible = false;
                    dgvPaqueteDebug.Columns["DataReceived"].Visible = false;
                    dgvPaqueteDebug.Columns["Operacion"].HeaderText = "Operacion";
                    dgvPaqueteDebug.Columns["PedidoPaquete"].HeaderText = "Pedido Paquete";
                    dgvPaqueteDebug.Columns["Resultado"].HeaderText = "Resultado";
                    // Reapplies the stored selection, so paging or reloading keeps the same
                    // packages selected.
                    RefreshSelectedRows();
                }
                else
                    dgvPaqueteDebug?.Columns.Clear();
            }
            catch (Exception e)
            {
                // Any failure in loading or paging shows a popup and is logged.
                Error(e);
                _dt?.Dispose();
            }
        }

        #endregion
    }
}
