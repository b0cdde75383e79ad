// Stand-in for the MetroFramework WinForms theme library (not served for this build): its themed
// message box is a plain WinForms MessageBox. Only the members that 003 calls exist.
using System.Windows.Forms;

namespace MetroFramework
{
    /// <summary>
    /// Caja de mensajes: muestra un MessageBox real y devuelve la respuesta del usuario.
    /// </summary>
    public static class MetroMessageBox
    {
        /// <summary>
        /// La altura es la de la banda del cuadro con tema; el MessageBox se mide solo.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string title, MessageBoxButtons buttons, MessageBoxIcon icon, int height)
        {
            return MessageBox.Show(owner, text, title, buttons, icon);
        }
    }
}
