/*
 * Holds one name and value pair of strings, the lowest level under Section.
 */
#pragma warning disable 1591

namespace Tags
{
	internal class Tag
	{
		private string name;

		private string value;

		public string Name
		{
			get { return name; }

			set { name = value; }
		}

		public string Value
		{
			get { return this.value; }

			// The this prefix selects the field, because bare value here means the setter's
			// incoming argument.
			set { this.value = value; }
		}
	}
}
#pragma warning restore 1591
