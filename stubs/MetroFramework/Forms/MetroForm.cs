// Stand-in for the MetroFramework WinForms theme library (not served for this build): the themed
// form is a plain WinForms Form. Only the members that 003 sets exist.
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        /// <summary>
        /// Sin redimensionar el borde queda fijo.
        /// </summary>
        public bool Resizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }

        /// <summary>
        /// Se guarda; el formulario se mueve igual.
        /// </summary>
        public bool Movable { get; set; } = true;

        /// <summary>
        /// Mono vuelve a habilitar los formularios que deshabilitó ShowDialog solo al cerrar el
        /// diálogo: uno modal que se oculta sin cerrarse (FilterForm) dejaría deshabilitado a su
        /// dueño, que en .NET vuelve a quedar habilitado.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            if (!Visible && Modal && Owner != null)
            {
                Owner.Enabled = true;
            }
            base.OnVisibleChanged(e);
        }
    }
}
