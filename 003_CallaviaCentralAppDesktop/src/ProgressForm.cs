/*
 * A small MetroForm with a 201 by 70 client area and no control box, icon or taskbar entry. Its
 * name and title text come from StringTable.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Callavia.Central.Client;

namespace Callavia.Central.AppDesktop
{
    public class ProgressForm : MetroFramework.Forms.MetroForm
    {
        private IContainer components;

        public ProgressForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so it stays null and this check
                // keeps Dispose from throwing.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(201, 70);
            base.ControlBox = false;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = StringTable.Get(9731);
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = StringTable.Get(9756);
            base.ResumeLayout(false);
        }
    }
}
