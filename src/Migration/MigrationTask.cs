namespace Migration
{
	/// <summary>
	/// One field entry of a plan: the source field, the target field, its validation text, its
	/// mapping kind and the transform applied to its values, if any.
	/// </summary>
	internal class MigrationTask
	{
		private string sourceName;
		private string targetName;
		private string validateText;
		private MappingKinds.MappingKind mode;
		private Galsaro.Core.Common.Helper.DataMigrate.ITransform transform;
		public string SourceName
		{
			get { return this.sourceName; }
			set { this.sourceName = value; }
		}
		public string TargetName
		{
			get { return this.targetName; }
			set { this.targetName = value; }
		}
		public string ValidateText
		{
			get { return this.validateText; }
			set { this.validateText = value; }
		}
		public MappingKinds.MappingKind Mode
		{
			get { return this.mode; }
			set { this.mode = value; }
		}
		public Galsaro.Core.Common.Helper.DataMigrate.ITransform Transform
		{
			get { return this.transform; }
			set { this.transform = value; }
		}
	}
}
