namespace Jobs
{
	/// <summary>
	/// The source table of a plan and the range read from it; Spec is set only for a spreadsheet
	/// source with invalid areas.
	/// </summary>
	internal class ImportJob
	{
		private string filePath;
		private string sheetName;
		private ExcelFormats.ExcelFormat spec;
		public string FilePath
		{
			get { return this.filePath; }
			set { this.filePath = value; }
		}
		public string SheetName
		{
			get { return this.sheetName; }
			set { this.sheetName = value; }
		}
		public ExcelFormats.ExcelFormat Spec
		{
			get { return this.spec; }
			set { this.spec = value; }
		}
	}
}
