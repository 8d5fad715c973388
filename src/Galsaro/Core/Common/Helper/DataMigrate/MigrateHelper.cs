using System;
using System.Data;

namespace Galsaro.Core.Common.Helper.DataMigrate
{
  public static class MigrateHelper
  {
    /// <summary>
    /// True when every field of the row is null, DBNull or empty text.
    /// </summary>
    public static bool IsNullDataRow(DataRow row)
    {
      foreach (object value in row.ItemArray)
      {
        if (value != null && value != DBNull.Value && value.ToString().Length > 0)
          return false;
      }
      return true;
    }
  }
}
