using System;
using DataMigration;

namespace Example
{
	/// <summary>
	/// Loads the migration template named by the first argument and prints its summary.
	/// </summary>
	internal static class Program
	{
		private static void Main(string[] args)
		{
			DataMigrator migrator = new DataMigrator();
			migrator.LoadConfig(args[0]);
			Console.WriteLine(migrator.ToString());
		}
	}
}
