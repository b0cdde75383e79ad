/*
 * Main window of the desktop app. Get keeps a single instance, and the window hosts one
 * BaseControl at a time in a panel. At construction it picks the first view from ActiveCompany:
 * ContextView when HlNumber or the company is missing, MainView otherwise. SetPanel swaps the
 * hosted control, disposes the previous one through the CurrentControl setter, and has the new one
 * reload its data. On first show it routes Manager notifications into WriteLog, warns when there
 * is no network connection, and checks for updates, which can end the process.
 */
using MetroFramework.Controls;
using Callavia.Central.AppDesktop.Controls;
using Callavia.Central.Client;
using Callavia.Central.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Callavia.Central.AppDesktop
{
    //--------------------------------------------------------
    public class Form : MetroProgressForm
    //--------------------------------------------------------
    {
        /// <summary>
        /// Owned by the form: assigning through CurrentControl disposes the control held before.
        /// </summary>
        BaseControl currentControl = null;
        /// <summary>
        /// Assigned only inside Get, not by the constructor.
        /// </summary>
        static Form instance;

        private System.ComponentModel.IContainer components = null;
        private MetroPanel panelControles;

        //--------------------------------------------------------
        public Form()
        {
            this.MinimumSize = new System.Drawing.Size(800, 400);
            this.InitializeComponent();
            // SetPanel uses panelControles, so it must come after InitializeComponent has created
            // it.
            this.SetPanel(this.GetInitialControl());
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form));
            // The window icon is read from the form's own resources by key.
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(7516))));
        }

        //--------------------------------------------------------
        private BaseControl CurrentControl
        //--------------------------------------------------------
        {
            set
            {
                // The previous control is disposed before the new one is stored; assigning null
                // only clears it.
                if (this.currentControl != null)
                {
                    this.currentControl.Dispose();
                    this.currentControl = null;
                }
                this.currentControl = value;
            }
            get
            {
                return this.currentControl;
            }
        }
        //--------------------------------------------------------
        public static Form Get
        //--------------------------------------------------------
        {
            get
            {
                // Created on first access; every later access returns the same form.
                return instance ?? (instance = new Form());
            }
        }
        /// <summary>
        ///     Retorna el primer control que se debe mostrar
        /// </summary>
        //--------------------------------------------------------
        private BaseControl GetInitialControl()
        //--------------------------------------------------------
        {
            // MainView needs both HlNumber and a company; if either is missing, ContextView is
            // shown.
            if (!ActiveCompany.HasHlNumber || !ActiveCompany.HasCompany)
            {
                return new ContextView();
            }
            else
            {
                return new MainView();
            }
        }
        //--------------------------------------------------------
        public void SetPanel(BaseControl control)
        //--------------------------------------------------------
        {
            // Clearing the panel takes the old control off screen; the CurrentControl setter then
            // disposes it.
            this.panelControles.Controls.Clear();
            this.panelControles.Controls.Add(control);

            this.CurrentControl = control;
            // ReloadData runs only after the control is in the panel and stored.
            this.CurrentControl.ReloadData();
        }

        //--------------------------------------------------------
        private void Form_Shown(object sender, EventArgs e)
        //--------------------------------------------------------
        {
            // Manager notifications are passed to WriteLog, which logs them with a prefix.
            Manager.Default.SetNotificationHandler(new NotificationEvent(this.WriteLog));
            this.CheckConnection();
            // The connection warning comes first, then the update check.
            this.CheckForUpdates();
        }
        //--------------------------------------------------------
        private void CheckConnection()
        //--------------------------------------------------------
        {
            if (!Context.HaveNetConnection())
            {
                MessageHelper.ShowError(this, StringTable.Get(6904));
            }
        }
        //--------------------------------------------------------
        private void CheckForUpdates()
        //--------------------------------------------------------
        {

            Logger.Log.Info(StringTable.Get(7060));
            try
            {
                var updater = UpdaterHelper.CreateUpdaterClient(App.IdApplication);
                Logger.Log.Info(StringTable.Get(7179) + updater.ProductVersion + StringTable.Get(2639));


                // When an update is needed the user must accept it. Declining ends the process
                // with exit code 0.
                if (updater.NeedUpdate)
                {
                    if (MessageHelper.ShowConfirm(this, updater.UpdateMessage) == DialogResult.OK)
                    {
                        Logger.Log.Info(StringTable.Get(7220));
                        updater.Update(true, false);
                    }
                    else
                    {
                        Logger.Log.Info(StringTable.Get(7277));
                        Environment.Exit(0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during the update check is logged, and the app keeps running.
                Logger.Log.Error(StringTable.Get(7374), ex);
            }
        }

        //--------------------------------------------------------
        protected override void Dispose(bool disposing)
        //--------------------------------------------------------
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------------
        private void InitializeComponent()
        //--------------------------------------------------------
        {
            this.panelControles = new MetroFramework.Controls.MetroPanel();
            this.SuspendLayout();
            //
            // panelControles
            //
            this.panelControles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControles.HorizontalScrollbarBarColor = true;
            this.panelControles.HorizontalScrollbarHighlightOnWheel = false;
            this.panelControles.HorizontalScrollbarSize = 10;
            this.panelControles.Location = new System.Drawing.Point(20, 63);
            this.panelControles.Name = StringTable.Get(7475);
            this.panelControles.Size = new System.Drawing.Size(919, 535);
            this.panelControles.TabIndex = 17;
            this.panelControles.VerticalScrollbarBarColor = true;
            this.panelControles.VerticalScrollbarHighlightOnWheel = false;
            this.panelControles.VerticalScrollbarSize = 10;
            //
            // Form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 618);
            this.Controls.Add(this.panelControles);
            this.IsMdiContainer = true;
            this.Font = new System.Drawing.Font(StringTable.Get(4643), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = StringTable.Get(7490);
            this.Text = StringTable.Get(7499);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.ResumeLayout(false);
        }
    }
}
