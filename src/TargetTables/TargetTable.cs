/*
 * Holds the target table name and primary key column name that LoadConfig fills; an empty
 * PrimaryKey turns off the key check there.
 */
namespace TargetTables
{
	internal class TargetTable
	{
		private string name;
		private string primaryKey;
		public TargetTable ()
		{
		}
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}
		public string PrimaryKey
		{
			get { return this.primaryKey; }
			set { this.primaryKey = value; }
		}
	}
}
