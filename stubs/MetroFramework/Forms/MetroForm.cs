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
    }
}
