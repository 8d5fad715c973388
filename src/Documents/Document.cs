/*
 * Groups a title, a Folder, a KeyColumn attachment and a list of ColumnMapping items into one
 * record whose properties pass values straight to their fields with no checks.
 */
#pragma warning disable 1591

namespace Documents
{
	internal class Document
	{
		private string title;
		private Folders.Folder folder;
		private Common.KeyColumn attachment;
		/// <summary>
		/// Stays null until Items is set; callers must assign a list before adding to it.
		/// </summary>
		private System.Collections.Generic.List<ColumnMappings.ColumnMapping> items;

		public string Title
		{
			get { return title; }

			set { title = value; }
		}

		public Folders.Folder Folder
		{
			get { return folder; }

			set { folder = value; }
		}

		public Common.KeyColumn Attachment
		{
			get { return attachment; }

			set { attachment = value; }
		}

		public System.Collections.Generic.List<ColumnMappings.ColumnMapping> Items
		{
			get { return items; }

			// Stores the caller's list reference itself, so later changes to that list show
			// through Items.
			set { items = value; }
		}
	}
}
#pragma warning restore 1591
