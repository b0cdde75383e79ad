using System;
using MetroFramework.Forms;
using Callavia.Central.Client;
using System.Windows.Forms;
namespace Callavia.Central.AppDesktop
{
    public class MetroProgressForm : MetroForm
    {
        /// <summary>
        /// Holds the progress form from the latest StartProcess.
        /// </summary>
        ProgressForm pForm;

        public MetroProgressForm()
        {

        }

        //--------------------------------------------------------
        public void WriteLog(string message, Exception e = null)
        //--------------------------------------------------------
        {
            // Every message gets the StringTable.Get(9724) prefix. Messages with an exception are logged as
            // errors after ErrorHelper.Convert.
            message = StringTable.Get(9724) + message;
            if (e == null)
            {
                Logger.Log.Info(message);
            }
            else
            {
                Logger.Log.Error(message, ErrorHelper.Convert(e));
            }
        }
        //--------------------------------------------------------
        public virtual void StartProcess(System.Windows.Forms.Form activeForm)
        //--------------------------------------------------------
        {
            // A progress form still open from an earlier call is released first.
            pForm?.Dispose();
            // The progress form is shown above the form passed in, as its owner: LinkForm and
            // DebugForm, the only callers, are not MDI containers.
            pForm = new ProgressForm
            {
                Owner = activeForm
            };
            pForm.Show();
        }
        //--------------------------------------------------------
        public virtual void EndProcess()
        //--------------------------------------------------------
        {
            // Does nothing if no progress form is open. The form is closed and disposed, and the
            // reference is then dropped.
            if (pForm != null)
            {
                pForm.Dispose();
            }
            pForm = null;
        }
    }
}
