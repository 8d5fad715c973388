#pragma warning disable 1591

namespace ColumnMappings
{
	/// <summary>
	/// A column of a rule set: its type (0 for a column whose rules are checked), its column name
	/// in the table and its validation rules, such as "RangeValidator(Numeric,1,9);DefaultValidator(Numeric)".
	/// </summary>
	internal class ColumnMapping
	{
		private int colType;

		private string colCode;

		private string validateText;

		public int ColType
		{
			get { return colType; }

			set { colType = value; }
		}

		public string ColCode
		{
			get { return colCode; }

			set { colCode = value; }
		}

		public string ValidateText
		{
			get { return validateText; }

			set { validateText = value; }
		}
	}
}
#pragma warning restore 1591
