using System;
using System.Windows.Forms;
using Callavia.Central.Client;
using Callavia.Central.Client.Commons.Exceptions;
using Callavia.Central.Client.Commons.Util.Serializer;

namespace Callavia.Central.AppDesktop.Controls
{
    public class BaseControl : UserControl
    {
        /// <summary>
        /// Creates a new instance of <see cref="BaseControl"/>.
        /// </summary>
        protected BaseControl()
        {
        }

        /// <summary>
        /// Method called on a control being changed to this one.
        /// </summary>
        public virtual void ReloadData()
        {
        }

        /// <summary>
        /// Shortcut to go to the main view of the form.
        /// </summary>
        protected void GoToMainView()
        {
            // Creates a fresh MainView on every call and replaces the current panel with it.
            Form.Get.SetPanel(new MainView());
        }

        /// <summary>
        /// Force the form to display an error message.
        /// Used for unexpected errors that break the execution of the program.
        /// </summary>
        /// <param name="error">Exception that was catch.</param>
        /// <param name="errorMsg">Message to be shown.</param>
        protected void ProcessError(Exception error, string errorMsg)
        {
            // The user sees only errorMsg. The exception itself, with its message and stack, goes
            // only to the log.
            MessageHelper.ShowError(Form.Get, errorMsg);
            Logger.Log.Error(error);
        }
    }
}
