// Stand-in for the maker's Galsaro.Core.Data library (not served by any registry): only the
// members that DataMigration.DataMigrator uses.
using System;

namespace Galsaro.Core.Data
{
	/// <summary>
	/// Picks the helper for a template's data type.
	/// </summary>
	public static class DataHelperFactory
	{
		/// <summary>
		/// An OleDataHelper for the type "OleDb" in any case; null for a type this library does not
		/// support.
		/// </summary>
		public static IDataHelper GetDataHelper(string type, string connString)
		{
			if (string.Equals(type, "OleDb", StringComparison.OrdinalIgnoreCase))
			{
				return new OleDataHelper();
			}
			return null;
		}
	}
}
