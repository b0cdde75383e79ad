/*
 * Dialog that links the active company to an actor picked from a combo box. When shown, it fills
 * the list from Manager.AppDesktop.ObtenerActores for ActiveCompany.HlNumber and enables OK only
 * when the list has items. OK runs three checks in order: a user confirmation, the actor's status,
 * and a match of branch numbers. It stops at the first one that fails, then calls Vincular, offers
 * to exit the app, and finally invokes the AcceptLink delegate given to the constructor. A
 * progress form from MetroProgressForm is shown during this handling and closed in finally.
 */
using MetroFramework.Controls;
using MetroFramework.Forms;
using Callavia.Central.Client;
using Callavia.Central.Model;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
namespace Callavia.Central.AppDesktop
{
    /// <summary>
    /// Callback that receives the form once a link has been made.
    /// </summary>
    public delegate void AcceptLink(LinkForm form);

    //--------------------------------------------------------
    public class LinkForm : MetroProgressForm
    //--------------------------------------------------------
    {
        /// <summary>
        /// Set from the constructor; called at the end of btnOk_Click after a link, unless the user
        /// chose to exit.
        /// </summary>
        private AcceptLink acceptLink;

        private System.ComponentModel.IContainer components = null;
        private MetroComboBox cmbActores;
        private MetroButton btnOk;
        private MetroLabel lblActoresInfo;
        private MetroLabel lblCompaniaInfo;
        private MetroButton btnCancelar;

        //--------------------------------------------------------
        public LinkForm(AcceptLink listener)
        //--------------------------------------------------------
        {
            InitializeComponent();
            this.AcceptLink = listener;
        }
        //--------------------------------------------------------
        public AcceptLink AcceptLink
        //--------------------------------------------------------
        {
            get
            {
                return this.acceptLink;
            }
            set
            {
                acceptLink = value;
            }
        }

        //--------------------------------------------------------
        private void LinkForm_Shown(object sender, EventArgs e)
        //--------------------------------------------------------
        {
            this.LoadActors();
            // Runs after LoadActors, so OK reflects the list as loaded.
            this.UpdateButtons();
        }
        //--------------------------------------------------------
        private void btnOk_Click(object sender, EventArgs e)
        //--------------------------------------------------------
        {
            // Started before the try, so the finally block always ends it, including on the early
            // returns below.
            this.StartProcess(this);

            try
            {
                var actor = this.cmbActores.SelectedItem as ActorElement;

                // Each check shows its own dialog; returning here still runs EndProcess in
                // finally.
                if (!this.ConfirmLink(actor))
                {
                    return;
                }
                if (!this.ConfirmActorStatus(actor))
                {
                    return;
                }
                if (!this.CheckBranchNumber(actor, ActiveCompany.HlNumber))
                {
                    return;
                }

                // Links the actor using ActiveCompany.HlNumber and the company name.
                Manager.AppDesktop.Vincular(actor, ActiveCompany.HlNumber, ActiveCompany.Company.Name);

                // OK on this prompt exits the process at once, so AcceptLink is not called.
                var result = MessageHelper.ShowConfirm(Form.Get,StringTable.Get(7541), StringTable.Get(7580), MessageBoxIcon.Question);

                if (result == DialogResult.OK)
                {
                    Environment.Exit(0);
                }

                // Reached only when the user declined to exit.
                this.AcceptLink(this);
            }
            catch (Exception ex)
            {
                this.ReportError(StringTable.Get(7734),ex);
            }
            finally
            {
                EndProcess();
            }

        }
        //--------------------------------------------------------
        private void btnCancelar_Click(object sender, EventArgs e)
        //--------------------------------------------------------
        {
            Close();
        }

        //--------------------------------------------------------
        private bool ConfirmLink(ActorElement actor)
        //--------------------------------------------------------
        {

            // The message embeds the company name, the actor's name and its NombreCentral between
            // fixed texts.
            string text = StringTable.Get(7813) + ActiveCompany.Company.Name + StringTable.Get(7880) + actor.NombreActor + StringTable.Get(7909) + actor.NombreCentral + StringTable.Get(7918);

            if (MessageHelper.ShowConfirm(Form.Get,text) != DialogResult.OK)
            {
                return false;
            }

            return true;
        }
        //--------------------------------------------------------
        private bool CheckBranchNumber(ActorElement actor, string hlNumber)
        //--------------------------------------------------------
        {
            // The company's branch number is compared with the actor's NroSucursal; for example 2
            // against 3 fails the check.
            int empresaNroSucursal = Manager.AppDesktop.GetEmpresaNroSucursal();
            if (empresaNroSucursal != actor.NroSucursal)
            {
                string text = string.Format(StringTable.Get(7943), empresaNroSucursal, actor.NroSucursal) + StringTable.Get(8205);

                if (MessageHelper.ShowConfirm(Form.Get,text) == DialogResult.OK)
                {
                    // A mismatch returns false whatever the answer; OK additionally launches the
                    // client for hlNumber.
                    LaunchClient(hlNumber);
                }
                return false;
            }
            return true;
        }
        //--------------------------------------------------------
        private void LaunchClient(string hlNumber)
        //--------------------------------------------------------
        {
            try
            {
                AxConnectionManager axConnectionManager = AxConnectionManager.Get(hlNumber);

                string fileName = StringTable.Get(8437);
                // The client path is the client directory of the AxConnectionManager for hlNumber,
                // joined with a fixed file name.
                string clientPath = System.IO.Path.Combine(axConnectionManager.GetClientDirectory(), fileName);

                Logger.Log.Debug(StringTable.Get(8464) + clientPath + StringTable.Get(2639));

                // Started with the fixed argument StringTable.Get(8559). The process is not waited on.
                System.Diagnostics.Process.Start(clientPath, StringTable.Get(8559));
            }
            catch (Exception ex)
            {
                Logger.Log.Fatal(StringTable.Get(8584), ex);
                // Rethrown after logging, so the error reaches the catch in btnOk_Click and is
                // shown by ReportError.
                throw ex;
            }
        }
        //--------------------------------------------------------
        private bool ConfirmActorStatus(BaseActor actor)
        //--------------------------------------------------------
        {

            ActorEstado actorEstado = Manager.AppDesktop.ActorVinculado(actor);

            string text = StringTable.Get(8768) + actorEstado.Empresa + StringTable.Get(8932) + actorEstado.Servidor + StringTable.Get(8959) + actorEstado.Base + StringTable.Get(8978);

            // IdEstado 1 passes without a prompt. Any other value shows a warning, and only OK
            // lets the link go on.
            if (actorEstado.IdEstado != 1)
            {
                if (MessageHelper.ShowWarning(Form.Get, text) != DialogResult.OK)
                {
                    return false;
                }
            }

            return true;
        }
        //--------------------------------------------------------
        private void LoadActors()
        //--------------------------------------------------------
        {
            try
            {
                var actores = Manager.AppDesktop.ObtenerActores(ActiveCompany.HlNumber);

                // An empty list leaves the combo unbound and shows an error; UpdateButtons then
                // keeps OK disabled.
                if (actores.Any())
                {
                    this.cmbActores.DataSource = actores;
                    this.cmbActores.ValueMember = StringTable.Get(9021);
                    this.cmbActores.DisplayMember = StringTable.Get(9036);
                }
                else
                {
                    MessageHelper.ShowError(Form.Get,StringTable.Get(9059));
                }
            }
            catch (Exception ex)
            {
                // Load errors are shown and logged, but the form stays open.
                ReportError(StringTable.Get(9297), ex);
            }
        }
        //--------------------------------------------------------
        private void UpdateButtons()
        //--------------------------------------------------------
        {
            // OK is enabled only while the combo holds at least one item.
            this.btnOk.Enabled = this.cmbActores.Items.Count > 0;

        }

        //--------------------------------------------------------
        private void ReportError(string message, Exception ex)
        //--------------------------------------------------------
        {
            // The error is shown with this form as owner, then logged as fatal with the exception.
            MessageHelper.ShowError(this, message);
            Logger.Log.Fatal(ex);
        }

        //--------------------------------------------------------
        protected override void Dispose(bool disposing)
        //--------------------------------------------------------
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------------
        private void InitializeComponent()
        //--------------------------------------------------------
        {
            this.cmbActores = new MetroFramework.Controls.MetroComboBox();
            this.btnOk = new MetroFramework.Controls.MetroButton();
            this.lblActoresInfo = new MetroFramework.Controls.MetroLabel();
            this.lblCompaniaInfo = new MetroFramework.Controls.MetroLabel();
            this.btnCancelar = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            //
            // cmbActores
            //
            this.cmbActores.FormattingEnabled = true;
            this.cmbActores.ItemHeight = 23;
            this.cmbActores.Location = new System.Drawing.Point(67, 136);
            this.cmbActores.Name = StringTable.Get(9422);
            this.cmbActores.Size = new System.Drawing.Size(374, 29);
            this.cmbActores.TabIndex = 0;
            this.cmbActores.UseSelectable = true;
            //
            // btnOk
            //
            this.btnOk.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnOk.Location = new System.Drawing.Point(67, 187);
            this.btnOk.Name = StringTable.Get(9443);
            this.btnOk.Size = new System.Drawing.Size(184, 39);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = StringTable.Get(9462);
            this.btnOk.UseSelectable = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            //
            // lblActoresInfo
            //
            this.lblActoresInfo.AutoSize = true;
            this.lblActoresInfo.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lblActoresInfo.Location = new System.Drawing.Point(113, 70);
            this.lblActoresInfo.Name = StringTable.Get(9477);
            this.lblActoresInfo.Size = new System.Drawing.Size(278, 25);
            this.lblActoresInfo.TabIndex = 2;
            this.lblActoresInfo.Text = StringTable.Get(9500);
            //
            // lblCompaniaInfo
            //
            this.lblCompaniaInfo.AutoSize = true;
            this.lblCompaniaInfo.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lblCompaniaInfo.Location = new System.Drawing.Point(145, 95);
            this.lblCompaniaInfo.Name = StringTable.Get(4986);
            this.lblCompaniaInfo.Size = new System.Drawing.Size(205, 25);
            this.lblCompaniaInfo.TabIndex = 3;
            this.lblCompaniaInfo.Text = StringTable.Get(9567);
            //
            // btnCancelar
            //
            this.btnCancelar.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnCancelar.Location = new System.Drawing.Point(257, 187);
            this.btnCancelar.Name = StringTable.Get(9618);
            this.btnCancelar.Size = new System.Drawing.Size(184, 39);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = StringTable.Get(9637);
            this.btnCancelar.UseSelectable = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            //
            // LinkForm
            //
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 284);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.lblCompaniaInfo);
            this.Controls.Add(this.lblActoresInfo);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbActores);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.Get(9654);
            this.Resizable = false;
            this.Text = StringTable.Get(9671);
            this.Shown += new System.EventHandler(this.LinkForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
