// Stand-in for the maker's Galsaro.Core.Data library (not served by any registry): only the
// members that DataMigration.DataMigrator uses.
namespace Galsaro.Core.Data
{
	/// <summary>
	/// A data source or target that a migration template names.
	/// </summary>
	public interface IDataHelper
	{
	}
}
