namespace Ranges
{
	/// <summary>
	/// A block of cells from its first cell to its last, such as A1 to C9.
	/// </summary>
	internal class CellRange
	{
		private string start;
		private string end;
		public string Start
		{
			get { return this.start; }
			set { this.start = value; }
		}
		public string End
		{
			get { return this.end; }
			set { this.end = value; }
		}
	}
}
