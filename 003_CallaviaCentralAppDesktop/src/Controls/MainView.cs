using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Callavia.Central.AppDesktop.Model;
using Callavia.Central.Client;

namespace Callavia.Central.AppDesktop.Controls
{
    /// <summary>
    /// Shows the links of the active company. From here the company is linked to a branch of the
    /// central (LinkForm), unlinked, and the debug window is opened.
    /// </summary>
    public class MainView : BaseControl
    {
        private DataGridView dgvVinculos;
        private MetroLabel lblTitle;
        private MetroButton btnVincular;
        private MetroButton btnDesvincular;
        private MetroButton btnDebug;

        /// <summary>
        /// Creates a new instance of <see cref="MainView"/>.
        /// </summary>
        public MainView()
        {
            // Links are filled in by ReloadData, not by the constructor.
            Cargar();
        }

        /// <summary>
        /// Evento inicial de carga, da un tamaño completo al view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainView_Load(object sender, EventArgs e)
        {
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Carga los vínculos de la empresa activa
        /// </summary>
        public override void ReloadData()
        {
            try
            {
                lblTitle.Text = ActiveCompany.Company.Name;
                var rows = Manager.AppDesktop.AppConfig.GetItemsByKeyEmpresa(ActiveCompany.HlNumber, ActiveCompany.Company.Id)
                    .Select(x => new RowEmpresa(x, true) { Id = x.IdEmpresa, Name = x.NombreEmpresa }).ToList();
                dgvVinculos.DataSource = rows;
                // Unlinking and debugging need a link; DebugForm cannot be built without one.
                btnDesvincular.Enabled = btnDebug.Enabled = rows.Any();
            }
            catch (Exception error)
            {
                ProcessError(error, Messages.GET_LINKS_DATA);
            }
        }

        /// <summary>
        /// Abre la vinculación; al aceptar se cierra y se recargan los vínculos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnVincular_Click(object sender, EventArgs e)
        {
            using (var linkForm = new LinkForm(form =>
            {
                form.Close();
                ReloadData();
            }))
            {
                linkForm.ShowDialog(Form.Get);
            }
        }

        /// <summary>
        /// Desvincula el vínculo seleccionado, previa confirmación
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDesvincular_Click(object sender, EventArgs e)
        {
            var row = dgvVinculos.CurrentRow?.DataBoundItem as RowEmpresa;
            if (row == null)
            {
                return;
            }
            string text = $"¿Desea desvincular la empresa {ActiveCompany.Company.Name} de la sucursal {row.SucursalSeltemex} ({row.SistemaSeltemex})?";
            if (MessageHelper.ShowConfirm(Form.Get, text) != DialogResult.OK)
            {
                return;
            }
            try
            {
                // The manager unlinks the link it is logged into, so it is logged into the
                // selected one first.
                var vinculo = Manager.AppDesktop.AppConfig.GetItemsByKeyEmpresa(ActiveCompany.HlNumber, ActiveCompany.Company.Id)
                    .First(x => x.IdCentral == row.IdCentral && x.NroSucursal == row.NroSucursal);
                Manager.AppDesktop.LoginToEmpresa(vinculo);
                Manager.AppDesktop.Desvincular();
                MessageHelper.ShowInfo(Form.Get, Messages.UNLINK_TITLE, Messages.UNLINK_OK);
            }
            catch (Exception error)
            {
                ProcessError(error, Messages.UNLINK_ERROR);
            }
            ReloadData();
        }

        /// <summary>
        /// Abre la pantalla de debug de la empresa activa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDebug_Click(object sender, EventArgs e)
        {
            try
            {
                // The service creates TnPaquete on its first cycle; the debug window reads it, so
                // it is checked here too for a company the service has not seen yet.
                Manager.AppDesktop.ChequearEstructura();
                using (var debugForm = new DebugForm())
                {
                    debugForm.ShowDialog(Form.Get);
                }
            }
            catch (Exception error)
            {
                ProcessError(error, Messages.GET_DEBUG_TNPAQUETE_ERROR);
            }
        }

        private void Cargar()
        {
            dgvVinculos = new DataGridView();
            lblTitle = new MetroLabel();
            btnVincular = new MetroButton();
            btnDesvincular = new MetroButton();
            btnDebug = new MetroButton();
            ((System.ComponentModel.ISupportInitialize)dgvVinculos).BeginInit();
            SuspendLayout();
            // 
            // dgvVinculos
            // 
            dgvVinculos.AllowUserToAddRows = false;
            dgvVinculos.AllowUserToDeleteRows = false;
            dgvVinculos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvVinculos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvVinculos.Location = new Point(3, 95);
            dgvVinculos.MultiSelect = false;
            dgvVinculos.Name = "dgvVinculos";
            dgvVinculos.ReadOnly = true;
            dgvVinculos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvVinculos.Size = new Size(531, 271);
            dgvVinculos.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.FontSize = MetroLabelSize.Tall;
            lblTitle.FontWeight = MetroLabelWeight.Regular;
            lblTitle.Location = new Point(3, 22);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(226, 25);
            lblTitle.TabIndex = 1;
            // 
            // btnVincular
            // 
            btnVincular.Location = new Point(3, 60);
            btnVincular.Name = "btnVincular";
            btnVincular.Size = new Size(100, 23);
            btnVincular.TabIndex = 2;
            btnVincular.Text = "Vincular";
            btnVincular.UseSelectable = true;
            btnVincular.Click += new EventHandler(BtnVincular_Click);
            // 
            // btnDesvincular
            // 
            btnDesvincular.Location = new Point(109, 60);
            btnDesvincular.Name = "btnDesvincular";
            btnDesvincular.Size = new Size(100, 23);
            btnDesvincular.TabIndex = 3;
            btnDesvincular.Text = "Desvincular";
            btnDesvincular.UseSelectable = true;
            btnDesvincular.Click += new EventHandler(BtnDesvincular_Click);
            // 
            // btnDebug
            // 
            btnDebug.Location = new Point(215, 60);
            btnDebug.Name = "btnDebug";
            btnDebug.Size = new Size(100, 23);
            btnDebug.TabIndex = 4;
            btnDebug.Text = "Debug";
            btnDebug.UseSelectable = true;
            btnDebug.Click += new EventHandler(BtnDebug_Click);
            // 
            // MainView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnDebug);
            Controls.Add(btnDesvincular);
            Controls.Add(btnVincular);
            Controls.Add(lblTitle);
            Controls.Add(dgvVinculos);
            Name = "MainView";
            Size = new Size(537, 369);
            Load += new EventHandler(MainView_Load);
            ((System.ComponentModel.ISupportInitialize)dgvVinculos).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
