/*
 * Returns the value parsed as an integer plus a counter that is static, so every instance shares
 * it and each call anywhere in the process adds one to it.
 */
using Galsaro.Core.Common.Helper.DataMigrate;
using System.Data;

namespace SequenceTransforms
{
	internal class SequenceTransform : Galsaro.Core.Common.Helper.DataMigrate.ITransform
	{
		private bool isDoTransform;
		private static int counter;
		public SequenceTransform ()
		{
			
		}
		/// <summary>
		/// The counter starts at zero once per process and is never reset afterwards.
		/// </summary>
		static SequenceTransform ()
		{
			SequenceTransforms.SequenceTransform.counter = 0;
		}
		public object Transform(object value, System.Data.DataRow row)
		{
			SequenceTransforms.SequenceTransform.counter++;
			int number = 0;
			if (value != null)
			{
				// A null or unparseable value counts as 0; for example, value "10" on the third
				// call overall returns 13, and "abc" on that call returns 3.
				int.TryParse(value.ToString(), out number);
			}
			this.IsDoTransform = true;
			return number + SequenceTransforms.SequenceTransform.counter;
		}
		public bool IsModifyTransformResult
		{
			get { return false; }
		}
		public bool IsDoTransform
		{
			get { return this.isDoTransform; }
			private set { this.isDoTransform = value; }
		}
	}
}
