/*
 * Shows MetroFramework message boxes at a fixed height and logs each message at a level that
 * matches its kind: info, warning, error, or a prefixed warning for confirmations. The shorter
 * overloads supply a default title from StringTable. The warning and confirm variants return the
 * user's OK or Cancel choice.
 */
using System;
using System.Windows.Forms;
using MetroFramework;

namespace Callavia.Central.AppDesktop
{
  public static class MessageHelper
  {
    /// <summary>
    /// Height passed to every MetroMessageBox.Show call in this class.
    /// </summary>
    private const int BoxHeight = 140;

    public static void ShowInfo(IWin32Window owner, string message)
    {
      ShowInfo(owner, StringTable.Get(803), message);
    }

    public static void ShowInfo(IWin32Window owner, string title, string message)
    {
      MetroMessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Information, BoxHeight);
      Logger.Log.Info(message);
    }

    public static DialogResult ShowWarning(IWin32Window owner, string message)
    {
      return ShowWarning(owner, StringTable.Get(803), message);
    }

    public static DialogResult ShowWarning(IWin32Window owner, string title, string message)
    {
      DialogResult result = MetroMessageBox.Show(owner, message, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, BoxHeight);
      Logger.Log.Warn(message);
      return result;
    }

    /// <summary>
    /// Has no title overload, so errors always show the default title.
    /// </summary>
    public static void ShowError(IWin32Window owner, string message)
    {
      MetroMessageBox.Show(owner, message, StringTable.Get(803), MessageBoxButtons.OK, MessageBoxIcon.Hand, BoxHeight);
      Logger.Log.Error(message);
    }

    public static DialogResult ShowConfirm(IWin32Window owner, string message)
    {
      return ShowConfirm(owner, StringTable.Get(803), message, MessageBoxIcon.Asterisk);
    }

    public static DialogResult ShowConfirm(IWin32Window owner, string title, string message, MessageBoxIcon icon)
    {
      DialogResult result = MetroMessageBox.Show(owner, message, title, MessageBoxButtons.OKCancel, icon, BoxHeight);
      // Logged after the box closes, and the entry records only the prompt, not the user's answer.
      Logger.Log.Warn(StringTable.Get(9872) + message);
      return result;
    }
  }
}
