namespace Jobs
{
	/// <summary>
	/// The source table of a plan and the range read from it; Spec is set only for a spreadsheet
	/// source with invalid areas.
	/// </summary>
	internal class ImportJob
	{
		private string tableName;
		private string range;
		private ExcelFormats.ExcelFormat spec;
		public string TableName
		{
			get { return this.tableName; }
			set { this.tableName = value; }
		}
		public string Range
		{
			get { return this.range; }
			set { this.range = value; }
		}
		public ExcelFormats.ExcelFormat Spec
		{
			get { return this.spec; }
			set { this.spec = value; }
		}
	}
}
