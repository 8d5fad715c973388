/*
 * Names and describes a folder and links it to one Section, sitting between Document and Section
 * in the chain of records.
 */
#pragma warning disable 1591

namespace Folders
{
	internal class Folder
	{
		private string name;
		private string description;
		/// <summary>
		/// Null until assigned, so code walking from a Document down to its tags must check it.
		/// </summary>
		private Sections.Section section;

		public string Name
		{
			get { return name; }

			set { name = value; }
		}

		public string Description
		{
			get { return description; }

			set { description = value; }
		}

		public Sections.Section Section
		{
			get { return section; }

			set { section = value; }
		}
	}
}
#pragma warning restore 1591
