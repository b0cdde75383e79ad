/*
 * Extension methods read typed values from named cells of a DataGridViewRow. Each accessor looks
 * up its column name in StringTable and passes it to GetCellValue, which casts the cell's object
 * to the requested type. A missing column or a failed cast is logged with the row's Tag, and the
 * method returns the type's default, so callers get 0 or null instead of an exception.
 */
using System;
using System.Windows.Forms;

namespace Callavia.Central.AppDesktop
{
  public static class GridRowHelper
  {
    public static int Id(this DataGridViewRow row)
    {
      return GetCellValue<int>(StringTable.Get(2236), row);
    }

    public static byte StatusCode(this DataGridViewRow row)
    {
      return GetCellValue<byte>(StringTable.Get(2455), row);
    }

    public static string Name(this DataGridViewRow row)
    {
      return GetCellValue<string>(StringTable.Get(2446), row);
    }

    public static int NroSucursal(this DataGridViewRow row)
    {
      return GetCellValue<int>(StringTable.Get(2329), row);
    }

    public static string NombreTarea(this DataGridViewRow row)
    {
      return GetCellValue<string>(StringTable.Get(2279), row);
    }

    public static string DescSucursal(this DataGridViewRow row)
    {
      return GetCellValue<string>(StringTable.Get(2377), row);
    }

    public static byte Accion(this DataGridViewRow row)
    {
      return GetCellValue<byte>(StringTable.Get(2433), row);
    }

    private static T GetCellValue<T>(string columnName, DataGridViewRow row)
    {
      try
      {
        // An unboxing cast needs the exact stored type, so a boxed int in a byte column lands in
        // the catch.
        return (T)row.Cells[columnName].Value;
      }
      catch (Exception ex)
      {
        Logger.Log.Error(string.Format(StringTable.Get(9783), row.Tag), ex);
        return default(T);
      }
    }
  }
}
