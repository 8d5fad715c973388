// Stand-in for the maker's Galsaro.Core.Data library (not served by any registry): only the
// members that DataMigration.DataMigrator uses.
namespace Galsaro.Core.Data
{
	/// <summary>
	/// An OLE DB source or target, such as a spreadsheet.
	/// </summary>
	public class OleDataHelper : IDataHelper
	{
	}
}
