/*
 * Uses the same null-or-empty test as NullTransform but substitutes a different fixed string.
 * Unlike NullTransform, it reports IsModifyTransformResult as true, and IsDoTransform records
 * whether the last call substituted.
 */
using Galsaro.Core.Common.Helper.DataMigrate;
using System;
using System.Data;

namespace ZeroTransforms
{
	internal class ZeroTransform : Galsaro.Core.Common.Helper.DataMigrate.ITransform
	{
		private bool isDoTransform;
		public ZeroTransform ()
		{
		}
		public object Transform(object value, System.Data.DataRow row)
		{
			System.Object result;
			if (value == null || System.String.IsNullOrEmpty(value.ToString()))
			{
				this.IsDoTransform = true;
				result = Licensing.NativeLibraryLoader.DecodeText("MAA=");
				
			}
			else
			{
				this.IsDoTransform = false;
				result = value;
				
			}
			return result;
		}
		public bool IsModifyTransformResult
		{
			get { return true; }
		}
		public bool IsDoTransform
		{
			get { return this.isDoTransform; }
			private set { this.isDoTransform = value; }
		}
	}
}
