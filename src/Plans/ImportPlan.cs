namespace Plans
{
	/// <summary>
	/// One item of a migration template: where its rows come from, the table they go to and the
	/// field tasks that carry them over.
	/// </summary>
	internal class ImportPlan
	{
		private string title;
		private Jobs.ImportJob job;
		private TargetTables.TargetTable target;
		private System.Collections.Generic.List<Migration.MigrationTask> tasks;
		public string Title
		{
			get { return this.title; }
			set { this.title = value; }
		}
		public Jobs.ImportJob Job
		{
			get { return this.job; }
			set { this.job = value; }
		}
		public TargetTables.TargetTable Target
		{
			get { return this.target; }
			set { this.target = value; }
		}
		public System.Collections.Generic.List<Migration.MigrationTask> Tasks
		{
			get { return this.tasks; }
			set { this.tasks = value; }
		}
	}
}
