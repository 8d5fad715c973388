/*
 * Tests DataMigrator.LoadConfig by writing a template to a temporary file and inspecting what it
 * builds. The tests check the source and target helpers, each item's job, target and field tasks,
 * and the spreadsheet areas. They also check the exceptions for broken templates and the behaviour
 * of transforms loaded from type names.
 */
using System;
using System.IO;
using System.Xml;
using MappingKinds;
using DataMigration;
using Galsaro.Core.Common.Helper.DataMigrate;
using Galsaro.Core.Data;
using NullTransforms;
using Xunit;

namespace Galsaro.Core.Common.Tests
{
	public class DataMigratorTests
	{
		/// <summary>
		/// Shared source element. Its "OleDb" type makes DataHelperFactory return an OleDataHelper.
		/// </summary>
		private const string Source = "<fromData type=\"OleDb\" connString=\"Provider=Jet;Data Source=in/book.xls\" />";

		/// <summary>
		/// invalidArea lists areas as [start,end] pairs, each ending in $; this one holds A1 to C1
		/// and A20 to C20. The third entry names a transform but uses the ACiGlU3IfJ kind.
		/// </summary>
		private const string CustomerItem =
			"<item caption=\"Customers\">" +
			"<fromTable name=\"Sheet1$\" range=\"A1:C20\"><excelFormat invalidArea=\"[A1,C1]$[A20,C20]$\" /></fromTable>" +
			"<toTable name=\"Customer\" pk=\"id\" />" +
			"<field>" +
			"<entry from=\"No\" to=\"Id\" />" +
			"<entry from=\"Name\" to=\"Name\" transform=\"Galsaro.Core.Common,NullTransforms.NullTransform\" validate=\"RegexValidator(^\\w+$)\" />" +
			"<entry from=\"Note\" to=\"Note\" mode=\"ACiGlU3IfJ\" transform=\"Galsaro.Core.Common,NullTransforms.NullTransform\" />" +
			"</field></item>";

		/// <summary>
		/// An item with no range, no pk and no excelFormat, used to check the empty defaults.
		/// </summary>
		private const string OrderItem =
			"<item caption=\"Orders\"><fromTable name=\"Sheet2$\" /><toTable name=\"Order\" />" +
			"<field><entry from=\"OrderNo\" to=\"No\" /></field></item>";

		internal static DataMigrator Load(string source, params string[] items)
		{
			// GetTempFileName creates the file. The finally block deletes it even when LoadConfig
			// throws, so the rejection tests leave no files behind.
			string path = Path.GetTempFileName();
			try
			{
				// Puts source, a fixed target typed in lower case "oledb", and the items under the
				// dataMigrateTemplet root. The lower-case type still yields an OleDataHelper.
				File.WriteAllText(path, "<dataMigrateTemplet>" + source +
					"<toData type=\"oledb\" connString=\"Data Source=out.mdb\" /><mapping>" +
					string.Concat(items) + "</mapping></dataMigrateTemplet>");
				DataMigrator migrator = new DataMigrator();
				migrator.LoadConfig(path);
				return migrator;
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void LoadConfig_BuildsAPlanForEachItem()
		{
			DataMigrator migrator = Load(Source, CustomerItem, OrderItem);

			Assert.IsType<OleDataHelper>(migrator.SourceHelper);
			Assert.IsType<OleDataHelper>(migrator.TargetHelper);
			// One plan is built per item, in document order.
			Assert.Equal(2, migrator.Mappings.Count);
			var customers = migrator.Mappings[0];
			Assert.Equal("Customers", customers.Title);
			Assert.Equal("Sheet1$", customers.Job.TableName);
			Assert.Equal("A1:C20", customers.Job.Range);
			Assert.Equal("Customer", customers.Target.Name);
			Assert.Equal("id", customers.Target.PrimaryKey);
			Assert.Equal(new[] { "Id", "Name", "Note" }, customers.Tasks.ConvertAll(t => t.TargetName));
			// An entry without a transform attribute gets a null Transform.
			Assert.Null(customers.Tasks[0].Transform);
			// The default kind applies when the mode attribute is absent.
			Assert.Equal(MappingKind.AAPI0xn9XN, customers.Tasks[1].Mode);
			Assert.IsType<NullTransform>(customers.Tasks[1].Transform);
			Assert.Equal("RegexValidator(^\\w+$)", customers.Tasks[1].ValidateText);
			// The ACiGlU3IfJ kind loads no transform, though the entry names one.
			Assert.Equal(MappingKind.ACiGlU3IfJ, customers.Tasks[2].Mode);
			Assert.Null(customers.Tasks[2].Transform);

			var orders = migrator.Mappings[1];
			// A missing range or pk reads as an empty string, not null.
			Assert.Equal(string.Empty, orders.Job.Range);
			// Without an excelFormat element, no Spec is built.
			Assert.Null(orders.Job.Spec);
			Assert.Equal(string.Empty, orders.Target.PrimaryKey);

			string summary = migrator.ToString();
			Assert.Contains("Customers", summary);
			Assert.Contains("Orders", summary);
		}

		/// <summary>
		/// The upper-case .XLSX extension still counts as a spreadsheet. The .mdb source yields no
		/// Spec even though the item declares invalid areas.
		/// </summary>
		[Theory]
		[InlineData("in/book.XLSX", 2)]
		[InlineData("in/data.mdb", 0)]
		public void SpreadsheetAreas_AreReadOnlyForASpreadsheetSource(string dataSource, int areas)
		{
			// The trailing ';' must be cut off: FilePath is compared with dataSource alone.
			string source = "<fromData type=\"OleDb\" connString=\"Data Source=" + dataSource + ";\" />";

			var spec = Load(source, CustomerItem).Mappings[0].Job.Spec;

			if (areas == 0)
			{
				Assert.Null(spec);
				return;
			}
			Assert.Equal(dataSource, spec.FilePath);
			Assert.Equal(new[] { "A1", "A20" }, spec.Ranges.ConvertAll(r => r.Start));
			Assert.Equal(new[] { "C1", "C20" }, spec.Ranges.ConvertAll(r => r.End));
		}

		/// <summary>
		/// Case one has two toData elements and no fromData, giving XmlException. Case two uses
		/// type "Sql", for which DataHelperFactory returns null, giving ArgumentException. Case
		/// three is an item without a caption and with pk "Key", also giving ArgumentException.
		/// </summary>
		[Theory]
		[InlineData("<toData type=\"OleDb\" connString=\"x\" />", "", typeof(XmlException))]
		[InlineData("<fromData type=\"Sql\" connString=\"x\" />", "", typeof(ArgumentException))]
		[InlineData(Source, "<item><fromTable name=\"S$\" /><toTable name=\"T\" pk=\"Key\" /><field><entry from=\"A\" to=\"B\" /></field></item>", typeof(ArgumentException))]
		public void LoadConfig_RejectsABrokenTemplate(string source, string item, Type expected)
		{
			Assert.Throws(expected, () => Load(source, item));
		}

		[Fact]
		public void Transforms_NamedByATemplate_ConvertValues()
		{
			// The first type name is all lower case, so the transform type is found regardless of
			// case.
			string item = "<item><fromTable name=\"S$\" /><toTable name=\"T\" /><field>" +
				"<entry from=\"A\" to=\"A\" transform=\"Galsaro.Core.Common,nulltransforms.nulltransform\" />" +
				"<entry from=\"B\" to=\"B\" transform=\"Galsaro.Core.Common,ZeroTransforms.ZeroTransform\" />" +
				"<entry from=\"C\" to=\"C\" transform=\"Galsaro.Core.Common,SequenceTransforms.SequenceTransform\" />" +
				"</field></item>";
			var tasks = Load(Source, item).Mappings[0].Tasks;
			ITransform nullTransform = tasks[0].Transform;
			ITransform zeroTransform = tasks[1].Transform;
			ITransform sequence = tasks[2].Transform;

			// Both transforms return non-empty text unchanged and map both empty text and null to
			// one fixed non-empty value. IsDoTransform reflects only the latest call.
			foreach (ITransform transform in new[] { nullTransform, zeroTransform })
			{
				Assert.Equal("kept", transform.Transform("kept", null));
				Assert.False(transform.IsDoTransform);
				object replaced = transform.Transform(string.Empty, null);
				Assert.True(transform.IsDoTransform);
				Assert.NotEqual(string.Empty, replaced);
				Assert.Equal(replaced, transform.Transform(null, null));
			}
			// The two replacement values differ, and only ZeroTransform reports
			// IsModifyTransformResult.
			Assert.NotEqual(nullTransform.Transform(null, null), zeroTransform.Transform(null, null));
			Assert.False(nullTransform.IsModifyTransformResult);
			Assert.True(zeroTransform.IsModifyTransformResult);

			// The assertions fit a result of parsed value plus a count that rises by one per call,
			// with "x" read as 0. If first is 10 + k, then "10" gives 11 + k and "x" gives k + 2,
			// which equals first - 10 + 2.
			int first = (int)sequence.Transform(10, null);
			Assert.True(sequence.IsDoTransform);
			Assert.Equal(first + 1, (int)sequence.Transform("10", null));
			Assert.Equal(first - 10 + 2, (int)sequence.Transform("x", null));
		}
	}
}
