/*
 * Holds public integer counters that callers read and write directly, with SetAll resetting most
 * of them in one call.
 */
#pragma warning disable 1591

namespace Counting
{
	internal class Counters
	{
		public int Total = 0;

		public int Low = 0;

		public int High = 0;

		public int Left = 0;

		public int Scale = 1;

		public int Right = 0;

		public int Top = 0;

		public int Bottom = 0;

		public int Offset = 0;

		public int Factor = 1;

		public int Extra = 0;

		/// <summary>
		/// Sets nine fields to value, Scale among them, so SetAll(0) zeroes Scale while Factor and
		/// Extra keep their earlier values.
		/// </summary>
		public void SetAll(int value)
		{
			Offset = Bottom = Top = Right = Scale = Left = High = Low = Total = value;
		}
	}
}
#pragma warning restore 1591
