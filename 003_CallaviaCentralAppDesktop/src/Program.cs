/*
 * Entry point. It starts logging, records the launch, picks the mode from the command line, then
 * runs the application's single form until it closes. With arguments, they are logged, handed to
 * ActiveCompany.SetParameters, and ExternalMode is set to false. With no arguments, ExternalMode
 * is set to true.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Callavia.Central.AppDesktop
{
  internal static class Program
  {
    [STAThread]
    private static void Main(string[] args)
    {
      // Must come first so log4net is configured before any entry is written.
      Callavia.Central.AppDesktop.Logger.Initialize();
      Callavia.Central.AppDesktop.Logger.Log.Info(StringTable.Get(9936));
      ConfigureMode(args);
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(Callavia.Central.AppDesktop.Form.Get);
    }

    private static void ConfigureMode(string[] args)
    {
      try
      {
        if (args.Any<string>())
        {
          Callavia.Central.AppDesktop.Logger.Log.Info(StringTable.Get(9997) + FormatArguments(args));
          Callavia.Central.AppDesktop.ActiveCompany.SetParameters(args);
          Callavia.Central.AppDesktop.App.ExternalMode = false;
        }
        else
        {
          Callavia.Central.AppDesktop.Logger.Log.Info(StringTable.Get(10040));
          Callavia.Central.AppDesktop.App.ExternalMode = true;
        }
      }
      catch (Exception e)
      {
        // An exception here is only logged. Main still starts the form, and if SetParameters
        // threw, ExternalMode keeps its earlier value.
        Callavia.Central.AppDesktop.Logger.Log.Error(StringTable.Get(10091), e);
      }
    }

    private static string FormatArguments(string[] args)
    {
      string result = string.Empty;
      foreach (string argument in args)
      {
        // Wraps each argument between two StringTable strings. For "a" and "b" this gives
        // prefix+a+suffix+prefix+b+suffix.
        result = result + StringTable.Get(10172) + argument + StringTable.Get(2639);
      }
      return result;
    }
  }
}
