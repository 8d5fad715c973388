/*
 * Replaces a null or empty value with a fixed string and passes anything else through unchanged.
 * IsDoTransform records whether the last call replaced the value, and IsModifyTransformResult
 * always reports false.
 */
using Galsaro.Core.Common.Helper.DataMigrate;
using System;
using System.Data;

namespace NullTransforms
{
	internal class NullTransform : Galsaro.Core.Common.Helper.DataMigrate.ITransform
	{
		private bool isDoTransform;
		
		public NullTransform ()
		{
		}
		
		public object Transform(object value, System.Data.DataRow row)
		{
			System.Object result;
			// Any value whose ToString is empty also counts as empty; DBNull.Value is one example.
			if (value == null || System.String.IsNullOrEmpty(value.ToString()))
			{
				this.IsDoTransform = true;
				result = Licensing.NativeLibraryLoader.DecodeText("TgBVAEwATAA=");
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
			get { return false; }
		}
		
		public bool IsDoTransform
		{
			get { return this.isDoTransform; }
			private set { this.isDoTransform = value; }
		}
	}
}
