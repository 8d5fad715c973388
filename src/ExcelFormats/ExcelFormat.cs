namespace ExcelFormats
{
	/// <summary>
	/// The spreadsheet file of a source and the areas of it that are left out of the import.
	/// </summary>
	internal class ExcelFormat
	{
		private string filePath;
		private System.Collections.Generic.List<Ranges.CellRange> ranges;
		public string FilePath
		{
			get { return this.filePath; }
			set { this.filePath = value; }
		}
		public System.Collections.Generic.List<Ranges.CellRange> Ranges
		{
			get { return this.ranges; }
			set { this.ranges = value; }
		}
	}
}
