/*
 * Pairs a title with a list of Tag entries, the level a Folder points to; Entries stays null until
 * assigned.
 */
#pragma warning disable 1591

namespace Sections
{
	internal class Section
	{
		private string title;

		private System.Collections.Generic.List<Tags.Tag> entries;

		public string Title
		{
			get { return title; }

			set { title = value; }
		}

		public System.Collections.Generic.List<Tags.Tag> Entries
		{
			get { return entries; }

			set { entries = value; }
		}
	}
}
#pragma warning restore 1591
