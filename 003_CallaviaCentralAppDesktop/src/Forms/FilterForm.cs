/*
 * Edits five text filters whose values are kept in the application's Settings.Default. The form is
 * hidden instead of closed, so one instance keeps its controls between showings. Load copies the
 * stored values into the boxes, Accept copies the boxes into Settings, Cancel copies Settings back
 * into the boxes, and Clear empties both. Accept, Cancel and the close box each hide the form,
 * while Clear leaves it open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Callavia.Central.AppDesktop.Properties;

namespace Callavia.Central.AppDesktop.Forms
{
    public class FilterForm : MetroForm
    {
        private System.ComponentModel.IContainer components;
        private MetroButton buttonCancelar;
        private MetroButton btnAceptar;
        private MetroButton buttonLimpiarFiltros;
        private GroupBox groupBoxFiltros;
        private Label lblResultado;
        /// <summary>
        /// The text boxes are public, so other code can read the current filter text directly from
        /// them.
        /// </summary>
        public TextBox txtResultado;
        private Label lblOperacion;
        public TextBox txtOperacion;
        private Label lblDescripcionEstado;
        public TextBox txtDescripcionEstado;
        private Label lblPaquetePedido;
        public TextBox txtPaquetePedido;
        private Label lblNombreTarea;
        public TextBox txtNombreTarea;

        public FilterForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Evento inicial del formulario
        /// refleja los filtros guardados en los settings de la aplicación
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Filterform_Load(object sender, EventArgs e)
        {
            txtNombreTarea.Text = Settings.Default.nombreTarea;
            txtDescripcionEstado.Text = Settings.Default.descripcionEstado;
            txtOperacion.Text = Settings.Default.operacion;
            txtResultado.Text = Settings.Default.resultado;
            txtPaquetePedido.Text = Settings.Default.paqueteAPedido;
        }

        /// <summary>
        /// Captura los parámetros enviados por el control
        /// y los guarda en los settings de la aplicación y oculta la ventana
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAceptar_Click(object sender, EventArgs e)
        {
            // Each box is written to its Settings.Default property, where Load and Cancel read it
            // back later.
            Settings.Default.nombreTarea = txtNombreTarea.Text;
            Settings.Default.descripcionEstado = txtDescripcionEstado.Text;
            Settings.Default.operacion = txtOperacion.Text;
            Settings.Default.resultado = txtResultado.Text;
            Settings.Default.paqueteAPedido = txtPaquetePedido.Text;
            OcultarControlesFiltros();
        }

        private void ButtonCancelar_Click(object sender, EventArgs e)
        {
            // Cancel leaves Settings untouched and puts their values back in the boxes, since Load
            // does not run again on the next Show.
            Filterform_Load(sender, e);
            OcultarControlesFiltros();
        }

        private void ButtonLimpiarFiltros_Click(object sender, EventArgs e)
        {
            // Both the boxes and the stored values are emptied, so a later Cancel restores empty
            // filters too.
            LimpiarFiltros();
            ReiniciarFiltros();
        }

        private void FilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form and its controls alive for the next Show.
            // Closing from the title bar keeps whatever text is in the boxes without writing it to
            // Settings.
            Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Borrar los componentes de la pantalla de filtros
        /// </summary>
        private void LimpiarFiltros()
        {
            txtNombreTarea.Text = string.Empty;
            txtDescripcionEstado.Text = string.Empty;
            txtOperacion.Text = string.Empty;
            txtResultado.Text = string.Empty;
            txtPaquetePedido.Text = string.Empty;
        }

        /// <summary>
        /// Borrar filtros guardados en los Settings
        /// </summary>
        private void ReiniciarFiltros()
        {
            Settings.Default.nombreTarea = string.Empty;
            Settings.Default.descripcionEstado = string.Empty;
            Settings.Default.operacion = string.Empty;
            Settings.Default.resultado = string.Empty;
            Settings.Default.paqueteAPedido = string.Empty;
        }

        /// <summary>
        /// cerrar la ventana de los filtros (solo ocultarla)
        /// </summary>
        private void OcultarControlesFiltros()
        {
            if(this != null)
                Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three buttons and a group box holding five label and text box pairs, and
        /// wires the Click, Load and FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            buttonCancelar = new MetroButton();
            btnAceptar = new MetroButton();
            buttonLimpiarFiltros = new MetroButton();
            groupBoxFiltros = new GroupBox();
            lblResultado = new Label();
            txtResultado = new TextBox();
            lblOperacion = new Label();
            txtOperacion = new TextBox();
            lblDescripcionEstado = new Label();
            txtDescripcionEstado = new TextBox();
            lblPaquetePedido = new Label();
            txtPaquetePedido = new TextBox();
            lblNombreTarea = new Label();
            txtNombreTarea = new TextBox();
            groupBoxFiltros.SuspendLayout();
            SuspendLayout();
            // 
            // buttonCancelar
            // 
            buttonCancelar.Location = new Point(202, 239);
            buttonCancelar.Name = "buttonCancelar";
            buttonCancelar.Size = new Size(160, 25);
            buttonCancelar.TabIndex = 64;
            buttonCancelar.Text = "Cancelar";
            buttonCancelar.UseSelectable = true;
            buttonCancelar.Click += new EventHandler(ButtonCancelar_Click);
            // 
            // btnAceptar
            // 
            btnAceptar.Location = new Point(17, 239);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(160, 25);
            btnAceptar.TabIndex = 63;
            btnAceptar.Text = "Aceptar";
            btnAceptar.UseSelectable = true;
            btnAceptar.Click += new EventHandler(BtnAceptar_Click);
            // 
            // buttonLimpiarFiltros
            // 
            buttonLimpiarFiltros.Location = new Point(390, 239);
            buttonLimpiarFiltros.Name = "buttonLimpiarFiltros";
            buttonLimpiarFiltros.Size = new Size(160, 25);
            buttonLimpiarFiltros.TabIndex = 65;
            buttonLimpiarFiltros.Text = "Limpiar filtros";
            buttonLimpiarFiltros.UseSelectable = true;
            buttonLimpiarFiltros.Click += new EventHandler(ButtonLimpiarFiltros_Click);
            // 
            // groupBoxFiltros
            // 
            groupBoxFiltros.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxFiltros.Controls.Add(lblResultado);
            groupBoxFiltros.Controls.Add(txtResultado);
            groupBoxFiltros.Controls.Add(lblOperacion);
            groupBoxFiltros.Controls.Add(txtOperacion);
            groupBoxFiltros.Controls.Add(lblDescripcionEstado);
            groupBoxFiltros.Controls.Add(txtDescripcionEstado);
            groupBoxFiltros.Controls.Add(lblPaquetePedido);
            groupBoxFiltros.Controls.Add(txtPaquetePedido);
            groupBoxFiltros.Controls.Add(lblNombreTarea);
            groupBoxFiltros.Controls.Add(txtNombreTarea);
            groupBoxFiltros.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBoxFiltros.Location = new Point(5, 29);
            groupBoxFiltros.Name = "groupBoxFiltros";
            groupBoxFiltros.Size = new Size(552, 185);
            groupBoxFiltros.TabIndex = 50;
            groupBoxFiltros.TabStop = false;
            groupBoxFiltros.Text = "Filtros";
            // 
            // lblResultado
            // 
            lblResultado.AutoSize = true;
            lblResultado.Font = new Font("Segoe UI", 9.75F);
            lblResultado.Location = new Point(9, 114);
            lblResultado.Name = "lblResultado";
            lblResultado.Size = new Size(83, 16);
            lblResultado.TabIndex = 59;
            lblResultado.Text = "Resultado:";
            // 
            // txtResultado
            // 
            txtResultado.Location = new Point(97, 111);
            txtResultado.Name = "txtResultado";
            txtResultado.Size = new Size(240, 26);
            txtResultado.TabIndex = 58;
            // 
            // lblOperacion
            // 
            lblOperacion.AutoSize = true;
            lblOperacion.Font = new Font("Segoe UI", 9.75F);
            lblOperacion.Location = new Point(9, 82);
            lblOperacion.Name = "lblOperacion";
            lblOperacion.Size = new Size(85, 16);
            lblOperacion.TabIndex = 57;
            lblOperacion.Text = "Operación:";
            // 
            // txtOperacion
            // 
            txtOperacion.Location = new Point(98, 77);
            txtOperacion.Name = "txtOperacion";
            txtOperacion.Size = new Size(109, 26);
            txtOperacion.TabIndex = 56;
            // 
            // lblDescripcionEstado
            // 
            lblDescripcionEstado.AutoSize = true;
            lblDescripcionEstado.Font = new Font("Segoe UI", 9.75F);
            lblDescripcionEstado.Location = new Point(9, 48);
            lblDescripcionEstado.Name = "lblDescripcionEstado";
            lblDescripcionEstado.Size = new Size(251, 16);
            lblDescripcionEstado.TabIndex = 55;
            lblDescripcionEstado.Text = "Descripción del estado:";
            // 
            // txtDescripcionEstado
            // 
            txtDescripcionEstado.Location = new Point(260, 47);
            txtDescripcionEstado.Name = "txtDescripcionEstado";
            txtDescripcionEstado.Size = new Size(259, 26);
            txtDescripcionEstado.TabIndex = 54;
            // 
            // lblPaquetePedido
            // 
            lblPaquetePedido.AutoSize = true;
            lblPaquetePedido.Font = new Font("Segoe UI", 9.75F);
            lblPaquetePedido.Location = new Point(9, 143);
            lblPaquetePedido.Name = "lblPaquetePedido";
            lblPaquetePedido.Size = new Size(129, 16);
            lblPaquetePedido.TabIndex = 53;
            lblPaquetePedido.Text = "Paquete a pedido:";
            // 
            // txtPaquetePedido
            // 
            txtPaquetePedido.Location = new Point(142, 139);
            txtPaquetePedido.Name = "txtPaquetePedido";
            txtPaquetePedido.Size = new Size(273, 26);
            txtPaquetePedido.TabIndex = 52;
            // 
            // lblNombreTarea
            // 
            lblNombreTarea.AutoSize = true;
            lblNombreTarea.Font = new Font("Segoe UI", 9.75F);
            lblNombreTarea.Location = new Point(9, 24);
            lblNombreTarea.Name = "lblNombreTarea";
            lblNombreTarea.Size = new Size(109, 16);
            lblNombreTarea.TabIndex = 51;
            lblNombreTarea.Text = "Nombre tarea:";
            // 
            // txtNombreTarea
            // 
            txtNombreTarea.Location = new Point(124, 20);
            txtNombreTarea.Name = "txtNombreTarea";
            txtNombreTarea.Size = new Size(208, 26);
            txtNombreTarea.TabIndex = 50;
            // 
            // FilterForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(569, 287);
            Controls.Add(buttonLimpiarFiltros);
            Controls.Add(buttonCancelar);
            Controls.Add(btnAceptar);
            Controls.Add(groupBoxFiltros);
            MaximizeBox = false;
            MinimizeBox = false;
            Movable = false;
            Name = "FilterForm";
            Resizable = false;
            TransparencyKey = Color.Empty;
            FormClosing += new FormClosingEventHandler(FilterForm_FormClosing);
            Load += new EventHandler(Filterform_Load);
            groupBoxFiltros.ResumeLayout(false);
            groupBoxFiltros.PerformLayout();
            ResumeLayout(false);
        }
    }
}
