namespace Callavia.Central.AppDesktop
{
    partial class DebugForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxSysData = new System.Windows.Forms.GroupBox();
            this.txt_database = new System.Windows.Forms.Label();
            this.txt_Server = new System.Windows.Forms.Label();
            this.lblSysBranchNumber = new System.Windows.Forms.Label();
            this.txtSysCompanyName = new System.Windows.Forms.Label();
            this.txtSysBranch = new System.Windows.Forms.Label();
            this.txtSysBranchLlave = new System.Windows.Forms.Label();
            this.lbl_sysCentral = new System.Windows.Forms.Label();
            this.groupBoxFindMostRecent = new System.Windows.Forms.GroupBox();
            this.lblFindMostRecent = new MetroFramework.Controls.MetroLabel();
            this.cb_findMostRecent = new System.Windows.Forms.CheckBox();
            this.groupBoxDebug = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageUde = new System.Windows.Forms.TabPage();
            this.btnClearFind = new MetroFramework.Controls.MetroButton();
            this.lblNameUdeSearch = new System.Windows.Forms.Label();
            this.tb_nameUdeSearch = new System.Windows.Forms.TextBox();
            this.lblIdUdeSearch = new System.Windows.Forms.Label();
            this.tb_idUdeSearch = new System.Windows.Forms.TextBox();
            this.dgvUdeDebug = new System.Windows.Forms.DataGridView();
            this.btnGenerateXml = new MetroFramework.Controls.MetroButton();
            this.tabPagePaquete = new System.Windows.Forms.TabPage();
            this.btnFilter = new MetroFramework.Controls.MetroButton();
            this.btnAfterGotoPage = new MetroFramework.Controls.MetroButton();
            this.tb_PagerDebugUpward = new MetroFramework.Controls.MetroButton();
            this.comboDebugPager = new System.Windows.Forms.ComboBox();
            this.btnSelect = new MetroFramework.Controls.MetroButton();
            this.btnDowloadFromStorage = new MetroFramework.Controls.MetroButton();
            this.btnSend = new MetroFramework.Controls.MetroButton();
            this.btnDeleteWOY = new MetroFramework.Controls.MetroButton();
            this.dgvPaqueteDebug = new System.Windows.Forms.DataGridView();
            this.btnImport = new MetroFramework.Controls.MetroButton();
            this.btnDownload = new MetroFramework.Controls.MetroButton();
            this.btnDeselect = new MetroFramework.Controls.MetroButton();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.btn_DeleteLog = new MetroFramework.Controls.MetroButton();
            this.checkBoxAutoRefresh = new System.Windows.Forms.CheckBox();
            this.txt_log = new System.Windows.Forms.RichTextBox();
            this.btnLog0 = new MetroFramework.Controls.MetroButton();
            this.btnLog1 = new MetroFramework.Controls.MetroButton();
            this.btnLog2 = new MetroFramework.Controls.MetroButton();
            this.btn_bulkconsolelog = new MetroFramework.Controls.MetroButton();
            this.btnRefresh = new MetroFramework.Controls.MetroButton();
            this.groupBoxSysData.SuspendLayout();
            this.groupBoxFindMostRecent.SuspendLayout();
            this.groupBoxDebug.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageUde.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUdeDebug)).BeginInit();
            this.tabPagePaquete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaqueteDebug)).BeginInit();
            this.tabPageLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSysData
            // 
            this.groupBoxSysData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSysData.Controls.Add(this.txt_database);
            this.groupBoxSysData.Controls.Add(this.txt_Server);
            this.groupBoxSysData.Controls.Add(this.lblSysBranchNumber);
            this.groupBoxSysData.Controls.Add(this.txtSysCompanyName);
            this.groupBoxSysData.Controls.Add(this.txtSysBranch);
            this.groupBoxSysData.Controls.Add(this.txtSysBranchLlave);
            this.groupBoxSysData.Controls.Add(this.lbl_sysCentral);
            this.groupBoxSysData.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSysData.Location = new System.Drawing.Point(23, 63);
            this.groupBoxSysData.Name = "groupBoxSysData";
            this.groupBoxSysData.Size = new System.Drawing.Size(1185, 89);
            this.groupBoxSysData.TabIndex = 24;
            this.groupBoxSysData.TabStop = false;
            this.groupBoxSysData.Text = "Datos de la empresa";
            // 
            // txt_database
            // 
            this.txt_database.AutoSize = true;
            this.txt_database.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_database.Location = new System.Drawing.Point(901, 58);
            this.txt_database.Name = "txt_database";
            this.txt_database.Size = new System.Drawing.Size(50, 16);
            this.txt_database.TabIndex = 6;
            this.txt_database.Text = "Database: ";
            // 
            // txt_Server
            // 
            this.txt_Server.AutoSize = true;
            this.txt_Server.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Server.Location = new System.Drawing.Point(632, 58);
            this.txt_Server.Name = "txt_Server";
            this.txt_Server.Size = new System.Drawing.Size(73, 16);
            this.txt_Server.TabIndex = 5;
            this.txt_Server.Text = "Server: ";
            // 
            // lblSysBranchNumber
            // 
            this.lblSysBranchNumber.AutoSize = true;
            this.lblSysBranchNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSysBranchNumber.Location = new System.Drawing.Point(632, 26);
            this.lblSysBranchNumber.Name = "lblSysBranchNumber";
            this.lblSysBranchNumber.Size = new System.Drawing.Size(100, 16);
            this.lblSysBranchNumber.TabIndex = 4;
            this.lblSysBranchNumber.Text = "Branch Number:";
            // 
            // txtSysCompanyName
            // 
            this.txtSysCompanyName.AutoSize = true;
            this.txtSysCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSysCompanyName.Location = new System.Drawing.Point(280, 58);
            this.txtSysCompanyName.Name = "txtSysCompanyName";
            this.txtSysCompanyName.Size = new System.Drawing.Size(118, 16);
            this.txtSysCompanyName.TabIndex = 3;
            this.txtSysCompanyName.Text = "Name: ";
            // 
            // txtSysBranch
            // 
            this.txtSysBranch.AutoSize = true;
            this.txtSysBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSysBranch.Location = new System.Drawing.Point(280, 26);
            this.txtSysBranch.Name = "txtSysBranch";
            this.txtSysBranch.Size = new System.Drawing.Size(140, 16);
            this.txtSysBranch.TabIndex = 2;
            this.txtSysBranch.Text = "Branch: ";
            // 
            // txtSysBranchLlave
            // 
            this.txtSysBranchLlave.AutoSize = true;
            this.txtSysBranchLlave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSysBranchLlave.Location = new System.Drawing.Point(10, 58);
            this.txtSysBranchLlave.Name = "txtSysBranchLlave";
            this.txtSysBranchLlave.Size = new System.Drawing.Size(71, 16);
            this.txtSysBranchLlave.TabIndex = 1;
            this.txtSysBranchLlave.Text = "Branch key: ";
            // 
            // lbl_sysCentral
            // 
            this.lbl_sysCentral.AutoSize = true;
            this.lbl_sysCentral.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_sysCentral.Location = new System.Drawing.Point(10, 26);
            this.lbl_sysCentral.Name = "lbl_sysCentral";
            this.lbl_sysCentral.Size = new System.Drawing.Size(80, 16);
            this.lbl_sysCentral.TabIndex = 0;
            this.lbl_sysCentral.Text = "Central: ";
            // 
            // groupBoxFindMostRecent
            // 
            this.groupBoxFindMostRecent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFindMostRecent.Controls.Add(this.lblFindMostRecent);
            this.groupBoxFindMostRecent.Controls.Add(this.cb_findMostRecent);
            this.groupBoxFindMostRecent.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxFindMostRecent.Location = new System.Drawing.Point(23, 158);
            this.groupBoxFindMostRecent.Name = "groupBoxFindMostRecent";
            this.groupBoxFindMostRecent.Size = new System.Drawing.Size(1185, 59);
            this.groupBoxFindMostRecent.TabIndex = 25;
            this.groupBoxFindMostRecent.TabStop = false;
            // 
            // lblFindMostRecent
            // 
            this.lblFindMostRecent.AutoSize = true;
            this.lblFindMostRecent.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblFindMostRecent.Location = new System.Drawing.Point(177, 25);
            this.lblFindMostRecent.Name = "lblFindMostRecent";
            this.lblFindMostRecent.Size = new System.Drawing.Size(555, 19);
            this.lblFindMostRecent.Style = MetroFramework.MetroColorStyle.Black;
            this.lblFindMostRecent.TabIndex = 28;
            this.lblFindMostRecent.Text = "Al activarse se reinicia el servicio para buscar los paquetes más recientes";
            // 
            // cb_findMostRecent
            // 
            this.cb_findMostRecent.AutoSize = true;
            this.cb_findMostRecent.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_findMostRecent.Location = new System.Drawing.Point(10, 25);
            this.cb_findMostRecent.Name = "cb_findMostRecent";
            this.cb_findMostRecent.Size = new System.Drawing.Size(144, 22);
            this.cb_findMostRecent.TabIndex = 27;
            this.cb_findMostRecent.Text = "Buscar recientes";
            this.cb_findMostRecent.UseVisualStyleBackColor = true;
            this.cb_findMostRecent.CheckedChanged += new System.EventHandler(this.cb_findMostRecent_CheckedChanged);
            // 
            // groupBoxDebug
            // 
            this.groupBoxDebug.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDebug.Controls.Add(this.tabControl1);
            this.groupBoxDebug.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDebug.Location = new System.Drawing.Point(23, 223);
            this.groupBoxDebug.Name = "groupBoxDebug";
            this.groupBoxDebug.Size = new System.Drawing.Size(1185, 585);
            this.groupBoxDebug.TabIndex = 26;
            this.groupBoxDebug.TabStop = false;
            this.groupBoxDebug.Text = "Herramientas de debug";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageUde);
            this.tabControl1.Controls.Add(this.tabPagePaquete);
            this.tabControl1.Controls.Add(this.tabPageLog);
            this.tabControl1.Location = new System.Drawing.Point(6, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(1173, 554);
            this.tabControl1.TabIndex = 23;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
            // 
            // tabPageUde
            // 
            this.tabPageUde.Controls.Add(this.btnClearFind);
            this.tabPageUde.Controls.Add(this.lblNameUdeSearch);
            this.tabPageUde.Controls.Add(this.tb_nameUdeSearch);
            this.tabPageUde.Controls.Add(this.lblIdUdeSearch);
            this.tabPageUde.Controls.Add(this.tb_idUdeSearch);
            this.tabPageUde.Controls.Add(this.dgvUdeDebug);
            this.tabPageUde.Controls.Add(this.btnGenerateXml);
            this.tabPageUde.Location = new System.Drawing.Point(4, 29);
            this.tabPageUde.Name = "tabPageUde";
            this.tabPageUde.Size = new System.Drawing.Size(1165, 521);
            this.tabPageUde.TabIndex = 2;
            this.tabPageUde.Text = "Udes";
            this.tabPageUde.UseVisualStyleBackColor = true;
            // 
            // btnClearFind
            // 
            this.btnClearFind.Location = new System.Drawing.Point(745, 6);
            this.btnClearFind.Name = "btnClearFind";
            this.btnClearFind.Size = new System.Drawing.Size(130, 25);
            this.btnClearFind.TabIndex = 35;
            this.btnClearFind.Text = "Limpiar";
            this.btnClearFind.UseSelectable = true;
            this.btnClearFind.Click += new System.EventHandler(this.ClearFindResults);
            // 
            // lblNameUdeSearch
            // 
            this.lblNameUdeSearch.AutoSize = true;
            this.lblNameUdeSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblNameUdeSearch.Location = new System.Drawing.Point(412, 12);
            this.lblNameUdeSearch.Name = "lblNameUdeSearch";
            this.lblNameUdeSearch.Size = new System.Drawing.Size(88, 16);
            this.lblNameUdeSearch.TabIndex = 34;
            this.lblNameUdeSearch.Text = "Nombre:";
            // 
            // tb_nameUdeSearch
            // 
            this.tb_nameUdeSearch.Location = new System.Drawing.Point(500, 6);
            this.tb_nameUdeSearch.Name = "tb_nameUdeSearch";
            this.tb_nameUdeSearch.Size = new System.Drawing.Size(240, 26);
            this.tb_nameUdeSearch.TabIndex = 33;
            this.tb_nameUdeSearch.TextChanged += new System.EventHandler(this.FindByName);
            this.tb_nameUdeSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Tb_nameUdeSearch_KeyUp);
            // 
            // lblIdUdeSearch
            // 
            this.lblIdUdeSearch.AutoSize = true;
            this.lblIdUdeSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblIdUdeSearch.Location = new System.Drawing.Point(179, 12);
            this.lblIdUdeSearch.Name = "lblIdUdeSearch";
            this.lblIdUdeSearch.Size = new System.Drawing.Size(109, 16);
            this.lblIdUdeSearch.TabIndex = 32;
            this.lblIdUdeSearch.Text = "Tipo de tarea:";
            // 
            // tb_idUdeSearch
            // 
            this.tb_idUdeSearch.Location = new System.Drawing.Point(288, 5);
            this.tb_idUdeSearch.Name = "tb_idUdeSearch";
            this.tb_idUdeSearch.Size = new System.Drawing.Size(119, 26);
            this.tb_idUdeSearch.TabIndex = 31;
            this.tb_idUdeSearch.TextChanged += new System.EventHandler(this.FindById);
            this.tb_idUdeSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Tb_idUdeSearch_KeyUp);
            // 
            // dgvUdeDebug
            // 
            this.dgvUdeDebug.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvUdeDebug.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUdeDebug.Location = new System.Drawing.Point(0, 37);
            this.dgvUdeDebug.Name = "dgvUdeDebug";
            this.dgvUdeDebug.Size = new System.Drawing.Size(1165, 438);
            this.dgvUdeDebug.TabIndex = 16;
            // 
            // btnGenerateXml
            // 
            this.btnGenerateXml.Location = new System.Drawing.Point(3, 6);
            this.btnGenerateXml.Name = "btnGenerateXml";
            this.btnGenerateXml.Size = new System.Drawing.Size(160, 25);
            this.btnGenerateXml.TabIndex = 14;
            this.btnGenerateXml.Text = "Generar datos";
            this.btnGenerateXml.UseSelectable = true;
            this.btnGenerateXml.Click += new System.EventHandler(this.BtnGenerateXml_Click);
            // 
            // tabPagePaquete
            // 
            this.tabPagePaquete.Controls.Add(this.btnFilter);
            this.tabPagePaquete.Controls.Add(this.btnAfterGotoPage);
            this.tabPagePaquete.Controls.Add(this.tb_PagerDebugUpward);
            this.tabPagePaquete.Controls.Add(this.comboDebugPager);
            this.tabPagePaquete.Controls.Add(this.btnSelect);
            this.tabPagePaquete.Controls.Add(this.btnDowloadFromStorage);
            this.tabPagePaquete.Controls.Add(this.btnSend);
            this.tabPagePaquete.Controls.Add(this.btnDeleteWOY);
            this.tabPagePaquete.Controls.Add(this.dgvPaqueteDebug);
            this.tabPagePaquete.Controls.Add(this.btnImport);
            this.tabPagePaquete.Controls.Add(this.btnDownload);
            this.tabPagePaquete.Controls.Add(this.btnDeselect);
            this.tabPagePaquete.Location = new System.Drawing.Point(4, 29);
            this.tabPagePaquete.Name = "tabPagePaquete";
            this.tabPagePaquete.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePaquete.Size = new System.Drawing.Size(1165, 521);
            this.tabPagePaquete.TabIndex = 0;
            this.tabPagePaquete.Text = "Paquetes";
            this.tabPagePaquete.UseVisualStyleBackColor = true;
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(667, 6);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(160, 25);
            this.btnFilter.TabIndex = 34;
            this.btnFilter.Text = "Filtrar";
            this.btnFilter.UseSelectable = true;
            this.btnFilter.Click += new System.EventHandler(this.FInd_filter_data);
            // 
            // btnAfterGotoPage
            // 
            this.btnAfterGotoPage.Location = new System.Drawing.Point(584, 37);
            this.btnAfterGotoPage.Name = "btnAfterGotoPage";
            this.btnAfterGotoPage.Size = new System.Drawing.Size(25, 25);
            this.btnAfterGotoPage.TabIndex = 33;
            this.btnAfterGotoPage.Text = ">";
            this.btnAfterGotoPage.UseSelectable = true;
            this.btnAfterGotoPage.Click += new System.EventHandler(this.BtnAfterGotoPage_Click);
            // 
            // tb_PagerDebugUpward
            // 
            this.tb_PagerDebugUpward.Location = new System.Drawing.Point(501, 37);
            this.tb_PagerDebugUpward.Name = "tb_PagerDebugUpward";
            this.tb_PagerDebugUpward.Size = new System.Drawing.Size(25, 25);
            this.tb_PagerDebugUpward.TabIndex = 32;
            this.tb_PagerDebugUpward.Text = "<";
            this.tb_PagerDebugUpward.UseSelectable = true;
            this.tb_PagerDebugUpward.Click += new System.EventHandler(this.Tb_PagerDebugUpward_Click);
            // 
            // comboDebugPager
            // 
            this.comboDebugPager.FormattingEnabled = true;
            this.comboDebugPager.Location = new System.Drawing.Point(532, 35);
            this.comboDebugPager.Name = "comboDebugPager";
            this.comboDebugPager.Size = new System.Drawing.Size(46, 28);
            this.comboDebugPager.TabIndex = 31;
            this.comboDebugPager.SelectedIndexChanged += new System.EventHandler(this.Combo_pagerDataDebug_SelectedIndexChanged);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(3, 6);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(160, 25);
            this.btnSelect.TabIndex = 26;
            this.btnSelect.Text = "Seleccionar todo";
            this.btnSelect.UseSelectable = true;
            this.btnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // btnDowloadFromStorage
            // 
            this.btnDowloadFromStorage.Location = new System.Drawing.Point(501, 6);
            this.btnDowloadFromStorage.Name = "btnDowloadFromStorage";
            this.btnDowloadFromStorage.Size = new System.Drawing.Size(160, 25);
            this.btnDowloadFromStorage.TabIndex = 25;
            this.btnDowloadFromStorage.Text = "Descargar del repositorio";
            this.btnDowloadFromStorage.UseSelectable = true;
            this.btnDowloadFromStorage.Click += new System.EventHandler(this.BtnDowloadFromStorage_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(335, 6);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(160, 25);
            this.btnSend.TabIndex = 24;
            this.btnSend.Text = "Reenviar";
            this.btnSend.UseSelectable = true;
            this.btnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // btnDeleteWOY
            // 
            this.btnDeleteWOY.Location = new System.Drawing.Point(335, 37);
            this.btnDeleteWOY.Name = "btnDeleteWOY";
            this.btnDeleteWOY.Size = new System.Drawing.Size(160, 25);
            this.btnDeleteWOY.TabIndex = 23;
            this.btnDeleteWOY.Text = "Eliminar";
            this.btnDeleteWOY.UseSelectable = true;
            this.btnDeleteWOY.Click += new System.EventHandler(this.BtnDeleteWOY_Click);
            // 
            // dgvPaqueteDebug
            // 
            this.dgvPaqueteDebug.AllowUserToAddRows = false;
            this.dgvPaqueteDebug.AllowUserToDeleteRows = false;
            this.dgvPaqueteDebug.AllowUserToOrderColumns = true;
            this.dgvPaqueteDebug.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPaqueteDebug.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPaqueteDebug.Location = new System.Drawing.Point(0, 68);
            this.dgvPaqueteDebug.Name = "dgvPaqueteDebug";
            this.dgvPaqueteDebug.Size = new System.Drawing.Size(1165, 426);
            this.dgvPaqueteDebug.TabIndex = 22;
            this.dgvPaqueteDebug.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvPaqueteDebug_CellClick);
            this.dgvPaqueteDebug.Sorted += new System.EventHandler(this.DgvPaqueteDebug_Sorted);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(169, 37);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(160, 25);
            this.btnImport.TabIndex = 10;
            this.btnImport.Text = "Importar XML";
            this.btnImport.UseSelectable = true;
            this.btnImport.Click += new System.EventHandler(this.BtnImport_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(0, 37);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(160, 25);
            this.btnDownload.TabIndex = 13;
            this.btnDownload.Text = "Descargar XML";
            this.btnDownload.UseSelectable = true;
            this.btnDownload.Click += new System.EventHandler(this.BtnDownload_Click);
            // 
            // btnDeselect
            // 
            this.btnDeselect.Location = new System.Drawing.Point(169, 6);
            this.btnDeselect.Name = "btnDeselect";
            this.btnDeselect.Size = new System.Drawing.Size(160, 25);
            this.btnDeselect.TabIndex = 16;
            this.btnDeselect.Text = "Deseleccionar todo";
            this.btnDeselect.UseSelectable = true;
            this.btnDeselect.Click += new System.EventHandler(this.BtnDeselect_Click);
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.btn_DeleteLog);
            this.tabPageLog.Controls.Add(this.checkBoxAutoRefresh);
            this.tabPageLog.Controls.Add(this.txt_log);
            this.tabPageLog.Controls.Add(this.btnLog0);
            this.tabPageLog.Controls.Add(this.btnLog1);
            this.tabPageLog.Controls.Add(this.btnLog2);
            this.tabPageLog.Controls.Add(this.btn_bulkconsolelog);
            this.tabPageLog.Location = new System.Drawing.Point(4, 29);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLog.Size = new System.Drawing.Size(1165, 521);
            this.tabPageLog.TabIndex = 1;
            this.tabPageLog.Text = "Logs";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // btn_DeleteLog
            // 
            this.btn_DeleteLog.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btn_DeleteLog.Location = new System.Drawing.Point(667, 6);
            this.btn_DeleteLog.Name = "btn_DeleteLog";
            this.btn_DeleteLog.Size = new System.Drawing.Size(160, 25);
            this.btn_DeleteLog.TabIndex = 26;
            this.btn_DeleteLog.Text = "Limpiar logs";
            this.btn_DeleteLog.UseSelectable = true;
            this.btn_DeleteLog.Click += new System.EventHandler(this.Btn_DeleteLog_Click);
            // 
            // checkBoxAutoRefresh
            // 
            this.checkBoxAutoRefresh.AutoSize = true;
            this.checkBoxAutoRefresh.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoRefresh.Location = new System.Drawing.Point(903, 9);
            this.checkBoxAutoRefresh.Name = "checkBoxAutoRefresh";
            this.checkBoxAutoRefresh.Size = new System.Drawing.Size(241, 22);
            this.checkBoxAutoRefresh.TabIndex = 25;
            this.checkBoxAutoRefresh.Text = "Refrescar automáticamente";
            this.checkBoxAutoRefresh.UseVisualStyleBackColor = true;
            // 
            // txt_log
            // 
            this.txt_log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_log.Location = new System.Drawing.Point(3, 37);
            this.txt_log.Name = "txt_log";
            this.txt_log.Size = new System.Drawing.Size(1156, 494);
            this.txt_log.TabIndex = 24;
            this.txt_log.Text = "";
            // 
            // btnLog0
            // 
            this.btnLog0.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnLog0.Location = new System.Drawing.Point(169, 6);
            this.btnLog0.Name = "btnLog0";
            this.btnLog0.Size = new System.Drawing.Size(160, 25);
            this.btnLog0.TabIndex = 22;
            this.btnLog0.Text = "Log del servicio";
            this.btnLog0.UseSelectable = true;
            this.btnLog0.Click += new System.EventHandler(this.btnLog0_Click);
            // 
            // btnLog1
            // 
            this.btnLog1.Location = new System.Drawing.Point(335, 6);
            this.btnLog1.Name = "btnLog1";
            this.btnLog1.Size = new System.Drawing.Size(160, 25);
            this.btnLog1.TabIndex = 20;
            this.btnLog1.Text = "Log de la aplicación";
            this.btnLog1.UseSelectable = true;
            this.btnLog1.Click += new System.EventHandler(this.btnLog1_Click);
            // 
            // btnLog2
            // 
            this.btnLog2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnLog2.Location = new System.Drawing.Point(501, 6);
            this.btnLog2.Name = "btnLog2";
            this.btnLog2.Size = new System.Drawing.Size(160, 25);
            this.btnLog2.TabIndex = 21;
            this.btnLog2.Text = "Log de la consola";
            this.btnLog2.UseSelectable = true;
            this.btnLog2.Click += new System.EventHandler(this.btnLog2_Click);
            // 
            // btn_bulkconsolelog
            // 
            this.btn_bulkconsolelog.Location = new System.Drawing.Point(3, 6);
            this.btn_bulkconsolelog.Name = "btn_bulkconsolelog";
            this.btn_bulkconsolelog.Size = new System.Drawing.Size(160, 25);
            this.btn_bulkconsolelog.TabIndex = 9;
            this.btn_bulkconsolelog.Text = "Log BulkConsole";
            this.btn_bulkconsolelog.UseSelectable = true;
            this.btn_bulkconsolelog.Click += new System.EventHandler(this.Btn_bulkconsolelog_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(1048, 32);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(160, 25);
            this.btnRefresh.TabIndex = 17;
            this.btnRefresh.Text = "Refrescar (F5)";
            this.btnRefresh.UseSelectable = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // DebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1231, 831);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.groupBoxDebug);
            this.Controls.Add(this.groupBoxFindMostRecent);
            this.Controls.Add(this.groupBoxSysData);
            this.Name = "DebugForm";
            this.Text = "Debug";
            this.TransparencyKey = System.Drawing.Color.Empty;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DebugForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DebugForm_FormClosed);
            this.Load += new System.EventHandler(this.DebugForm_Load);
            this.groupBoxSysData.ResumeLayout(false);
            this.groupBoxSysData.PerformLayout();
            this.groupBoxFindMostRecent.ResumeLayout(false);
            this.groupBoxFindMostRecent.PerformLayout();
            this.groupBoxDebug.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageUde.ResumeLayout(false);
            this.tabPageUde.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUdeDebug)).EndInit();
            this.tabPagePaquete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaqueteDebug)).EndInit();
            this.tabPageLog.ResumeLayout(false);
            this.tabPageLog.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxSysData;
        private System.Windows.Forms.GroupBox groupBoxFindMostRecent;
        private System.Windows.Forms.GroupBox groupBoxDebug;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.DataGridView dgvUdeDebug;
        private MetroFramework.Controls.MetroButton btnGenerateXml;
        private System.Windows.Forms.DataGridView dgvPaqueteDebug;
        private MetroFramework.Controls.MetroButton btnImport;
        private MetroFramework.Controls.MetroButton btnDownload;
        private MetroFramework.Controls.MetroButton btnDeselect;
        private System.Windows.Forms.TabPage tabPagePaquete;
        private System.Windows.Forms.TabPage tabPageLog;
        private System.Windows.Forms.TabPage tabPageUde;
        private MetroFramework.Controls.MetroButton btnLog0;
        private MetroFramework.Controls.MetroButton btnLog1;
        private MetroFramework.Controls.MetroButton btnLog2;
        private MetroFramework.Controls.MetroButton btn_bulkconsolelog;
        private System.Windows.Forms.Label lbl_sysCentral;
        private System.Windows.Forms.Label txtSysBranch;
        private System.Windows.Forms.Label txtSysBranchLlave;
        private System.Windows.Forms.Label txtSysCompanyName;
        private System.Windows.Forms.Label txt_Server;
        private System.Windows.Forms.Label lblSysBranchNumber;
        private System.Windows.Forms.Label txt_database;
        private System.Windows.Forms.RichTextBox txt_log;
        private MetroFramework.Controls.MetroButton btnDeleteWOY;
        private System.Windows.Forms.CheckBox checkBoxAutoRefresh;
        private MetroFramework.Controls.MetroButton btnSend;
        private MetroFramework.Controls.MetroButton btnDowloadFromStorage;
        private MetroFramework.Controls.MetroButton btnSelect;
        private MetroFramework.Controls.MetroButton btn_DeleteLog;
        private MetroFramework.Controls.MetroLabel lblFindMostRecent;
        private System.Windows.Forms.CheckBox cb_findMostRecent;
        private MetroFramework.Controls.MetroButton btnRefresh;
        private System.Windows.Forms.Label lblIdUdeSearch;
        private System.Windows.Forms.TextBox tb_idUdeSearch;
        private System.Windows.Forms.ComboBox comboDebugPager;
        private MetroFramework.Controls.MetroButton btnAfterGotoPage;
        private MetroFramework.Controls.MetroButton tb_PagerDebugUpward;
        private System.Windows.Forms.Label lblNameUdeSearch;
        private System.Windows.Forms.TextBox tb_nameUdeSearch;
        private MetroFramework.Controls.MetroButton btnClearFind;
        private MetroFramework.Controls.MetroButton btnFilter;
    }
}
