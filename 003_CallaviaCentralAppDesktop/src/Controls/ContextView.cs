/*
 * Lets the user pick a system and then one of that system's companies, then logs the application
 * into that company and switches the form to the main view. ReloadData fills the system combo.
 * Choosing a system logs that system's connection manager out and back in, records the system in
 * ActiveCompany and reloads the company combo. Choosing a company stores it in ActiveCompany, and
 * the Select button reads that shared state to log in. The expected order is ReloadData, then a
 * system choice, then a company choice, then Select. A failure while loading systems or switching
 * systems ends the process after the error is shown and logged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Callavia.AstorTango.Model;
using Callavia.Central.Client;
using Callavia.Central.Client.Commons.Exceptions;

namespace Callavia.Central.AppDesktop.Controls
{
    /// <summary>
    /// All controls are built in code by Cargar. No data is loaded until ReloadData is called,
    /// which BaseControl documents as happening when the form changes to this control.
    /// </summary>
    public class ContextView : BaseControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the objects returned by ObtenerSistemas. The selected item's ToString() is used as
        /// the system's hl number.
        /// </summary>
        private MetroComboBox cbSystem;
        /// <summary>
        /// Bound to a List&lt;Company&gt;, so SelectedItem is a Company whenever an item is
        /// selected.
        /// </summary>
        private MetroComboBox cbCompany;
        private MetroLabel lblSystem;
        private MetroLabel lblCompany;
        private MetroLabel lblTitle;
        private MetroButton btnSeleccionar;

        /// <summary>
        /// Creates a new instance of <see cref="ContextView"/>.
        /// </summary>
        public ContextView()
        {
            // Only creates and wires the controls; systems are not loaded here.
            Cargar();
        }

        /// <summary>
        /// Evento inicial de carga, da un tamaño completo al view (en realidad es al userControl)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextView_Load(object sender, EventArgs e)
        {
            // Filling the parent makes the view take up the whole area it is placed in.
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Carga los datos de los sistemas
        /// </summary>
        public override void ReloadData()
        {
            try
            {
                Logger.Log.Debug("AppDesktop Load");
                var listInst = AxConnectionManager.ObtenerSistemas();
                foreach (var inst in listInst)
                {
                    Logger.Log.Info($"Systems {inst}");
                }

                // An empty list leaves cbSystem empty and only informs the user, so no system can
                // be chosen and nothing further happens in this view.
                if (listInst.Any())
                {
                    // Adding items does not select one. The user's selection is what raises
                    // CbSistemas_SelectedIndexChanged.
                    cbSystem.Items.AddRange(listInst.ToArray());
                }
                else
                {
                    MessageHelper.ShowInfo(Form.Get, "There are no AstorTango systems to work with.");
                }
            }
            catch (Exception error)
            {
                ProcessError(error, "There was an error loading the systems.");
                // A failure while loading systems is treated as fatal: ProcessError shows and logs
                // it first, and then the process ends.
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Hace un Refresco de las empresas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSeleccionar_Click(object sender, EventArgs e)
        {
            // ActiveCompany is filled by the two combo handlers. Without a chosen company nothing
            // is logged into and this view stays on screen.
            if (ActiveCompany.HasCompany)
            {
                // The current company session is closed before the new one is opened. The new
                // login uses the chosen company's Id and a connection string that the chosen
                // system's manager builds for that Id.
                Manager.AppDesktop.LogOutEmpresa();
                Manager.AppDesktop.LoginToEmpresa(ActiveCompany.Company.Id, AxConnectionManager.Get(ActiveCompany.HlNumber).ConnStrEmpresa(ActiveCompany.Company.Id));
                // Replaces this view with a new MainView through BaseControl.
                GoToMainView();
            }
            else
            {
                MessageHelper.ShowInfo(Form.Get, "You have not selected a company to work with.");
            }
        }

        /// <summary>
        /// Hace el cambio del administrador y refresca en pantalla las empresas del administrador
        /// donde se está corriendo el programa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbSistemas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reselecting the system that is already active skips the whole block, so no relogin
            // happens and the company list is not reloaded.
            var selectedHlNumber = cbSystem.SelectedItem.ToString();

            // Check if the selected system is different from the active one
            if (!selectedHlNumber.Equals(ActiveCompany.HlNumber))
            {
                var axConnectionManager = AxConnectionManager.Get(selectedHlNumber);
                // && short-circuits: if LogOut returns false, Login is not tried and the else
                // branch runs. ActiveCompany is only updated after both calls succeed.
                if (axConnectionManager.LogOut() && axConnectionManager.Login())
                {
                    ActiveCompany.SetHlNumber(selectedHlNumber);
                    LoadCompanies(selectedHlNumber);
                }
                else
                {
                    var error = new Exception(@"An error has occurred trying to change the system.
The application will have to be rebooted.");
                    ProcessError(error, "There was an error changing the system.");
                    // A failed switch also ends the process, after the error has been shown and
                    // logged.
                    Environment.Exit(0);
                }
            }
        }

        private void CbEmpresa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // as yields null when nothing is selected, so this also clears the active company. The
            // handler runs whenever the selection changes, including changes made by rebinding the
            // list, not only on user clicks.
            ActiveCompany.SetCompany(cbCompany.SelectedItem as Company);
        }

        /// <summary>
        /// Carga los datos de las empresas en el combobox correspondiente
        /// </summary>
        /// <param name="hlNumber">Id of a system to load</param>
        private void LoadCompanies(string hlNumber)
        {
            // The previous system's companies are no longer valid for the new one.
            cbCompany.DataSource = null;
            // Cleared before loading, so a failure or an empty list leaves no company from the
            // previous system available to the Select button.
            ActiveCompany.SetCompany(null);
            try
            {
                var listCompany = ObtenerListaEmpresas(hlNumber);
                foreach (var inst in listCompany)
                {
                    Logger.Log.Info($"Companies {inst.Id} =>{inst.Name}");
                }
                if (listCompany.Any())
                {
                    // Binding a non-empty list normally selects its first item. That raises
                    // CbEmpresa_SelectedIndexChanged and makes that company active without a
                    // click.
                    cbCompany.DataSource = listCompany;
                    cbCompany.ValueMember = "Id";
                    cbCompany.DisplayMember = "Name";
                }
                else
                {
                    MessageHelper.ShowInfo(Form.Get, "There are no companies to work with.");
                }
            }
            catch (Exception error)
            {
                // Unlike loading systems, this failure is not fatal. The combo stays empty, no
                // company is active, and the new system stays recorded in ActiveCompany.
                ProcessError(error, "There was an error loading the companies.");
            }
        }

        /// <summary>
        /// Genera una lista con las empresas que aparecen en el combo
        /// </summary>
        /// <param name="hlNumber">Id of a system</param>
        /// <returns>Lista con las empresas que aparecen en el combo cbEmpresas</returns>
        private List<Company> ObtenerListaEmpresas(string hlNumber)
        {
            var axConnectionManager = AxConnectionManager.Get(hlNumber);
            var lstEmpresas = new List<Company>();
            // The explicit ICompany type in foreach casts each element, so an element of another
            // type throws. LoadCompanies catches that exception.
            foreach (ICompany inst in axConnectionManager.ObtenerEmpresas())
            {
                // Copies only Id and Name, the two members the combo uses as ValueMember and
                // DisplayMember.
                lstEmpresas.Add(new Company
                {
                    Id = inst.Id,
                    Name = inst.Name
                });
            }
            return lstEmpresas;
        }

        /// <summary>
        /// Disposes the components container when one exists, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the six child controls, sets their fixed positions and sizes, and wires the
        /// selection, click and Load handlers. Layout stays suspended until the end so all
        /// positions are applied together.
        /// </summary>
        private void Cargar()
        {
            cbSystem = new MetroComboBox();
            cbCompany = new MetroComboBox();
            lblSystem = new MetroLabel();
            lblCompany = new MetroLabel();
            lblTitle = new MetroLabel();
            btnSeleccionar = new MetroButton();
            SuspendLayout();
            // 
            // cbSystem
            // 
            cbSystem.FormattingEnabled = true;
            cbSystem.ItemHeight = 23;
            cbSystem.Location = new Point(3, 95);
            cbSystem.Name = "cbSystem";
            cbSystem.Size = new Size(331, 29);
            cbSystem.TabIndex = 0;
            cbSystem.UseSelectable = true;
            cbSystem.SelectedIndexChanged += new EventHandler(CbSistemas_SelectedIndexChanged);
            // 
            // cbCompany
            // 
            cbCompany.FormattingEnabled = true;
            cbCompany.ItemHeight = 23;
            cbCompany.Location = new Point(3, 163);
            cbCompany.Name = "cbCompany";
            cbCompany.Size = new Size(331, 29);
            cbCompany.TabIndex = 1;
            cbCompany.UseSelectable = true;
            cbCompany.SelectedIndexChanged += new EventHandler(CbEmpresa_SelectedIndexChanged);
            // 
            // lblSystem
            // 
            lblSystem.AutoSize = true;
            lblSystem.Location = new Point(3, 70);
            lblSystem.Name = "lblSystem";
            lblSystem.Size = new Size(54, 19);
            lblSystem.TabIndex = 2;
            lblSystem.Text = "System";
            // 
            // lblCompany
            // 
            lblCompany.AutoSize = true;
            lblCompany.Location = new Point(3, 141);
            lblCompany.Name = "lblCompany";
            lblCompany.Size = new Size(60, 19);
            lblCompany.TabIndex = 3;
            lblCompany.Text = "Company";
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.FontSize = MetroLabelSize.Tall;
            lblTitle.FontWeight = MetroLabelWeight.Regular;
            lblTitle.Location = new Point(3, 22);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(226, 25);
            lblTitle.TabIndex = 4;
            lblTitle.Text = "Select system and company";
            // 
            // btnSeleccionar
            // 
            btnSeleccionar.Location = new Point(259, 24);
            btnSeleccionar.Name = "btnSeleccionar";
            btnSeleccionar.Size = new Size(75, 23);
            btnSeleccionar.TabIndex = 5;
            btnSeleccionar.Text = "Select";
            btnSeleccionar.UseSelectable = true;
            btnSeleccionar.Click += new EventHandler(BtnSeleccionar_Click);
            // 
            // ContextView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnSeleccionar);
            Controls.Add(lblTitle);
            Controls.Add(lblCompany);
            Controls.Add(lblSystem);
            Controls.Add(cbCompany);
            Controls.Add(cbSystem);
            Name = "ContextView";
            Size = new Size(537, 369);
            Load += new EventHandler(ContextView_Load);
            // ResumeLayout(false) skips an immediate layout; PerformLayout then lays the controls
            // out once.
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
