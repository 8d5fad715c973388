/*
 * Tests TableValidator.ValidateTable with rule sets built from column names and rule text. The
 * tests check report lines by row and column, kind checks for each value type, CompareValidator's
 * string-length messages, and the exceptions thrown for bad rule text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Documents;
using ColumnMappings;
using Properties;
using Validation.Comparison;
using Validation.Table;
using Xunit;

namespace Galsaro.Core.Common.Tests
{
	public class TableValidatorTests
	{
		/// <summary>
		/// Takes the arguments in pairs, column name then rule text. ColType stays 0, the type
		/// whose rules are checked.
		/// </summary>
		private static Document Rules(params string[] columnsAndRules)
		{
			var items = new List<ColumnMapping>();
			for (int i = 0; i < columnsAndRules.Length; i += 2)
				items.Add(new ColumnMapping { ColCode = columnsAndRules[i], ValidateText = columnsAndRules[i + 1] });
			return new Document { Items = items };
		}

		private static DataTable Table(string[] columns, params object[][] rows)
		{
			var table = new DataTable();
			foreach (string column in columns)
				table.Columns.Add(column);
			foreach (object[] row in rows)
				table.Rows.Add(row);
			return table;
		}

		private static string[] Lines(string report)
		{
			// Splits on both CR and LF and drops empty entries, so the report's line ending does
			// not matter.
			return report.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}

		[Fact]
		public void ValidateTable_ReportsEachFailingRuleByRowAndColumn()
		{
			Document rules = Rules(
				"Age", "RangeValidator(Numeric,1,9);DefaultValidator(Numeric)",
				"Name", "RegexValidator(^[a-z]+$)",
				"Score", "CompareValidator(Numeric,GreaterThan,5)",
				"Day", "CompareValidator(DateTime,LessThan,2020-01-01)",
				"Code", "RegexValidator(^(ab){1,2}$)");
			// Adds a ColType 1 rule that row 1's "ab" would fail. No report line appears for it,
			// which shows such rules are not checked.
			rules.Items.Add(new ColumnMapping { ColType = 1, ColCode = "Name", ValidateText = "RegexValidator(^$)" });
			// Row 2 is empty in every field and yields no line, even though Age's DefaultValidator
			// fails empty values. In row 4, only Age has a value.
			DataTable table = Table(new[] { "Age", "Name", "Score", "Day", "Code" },
				new object[] { "5", "ab", "6", "2019-05-01", "abab" },
				new object[] { "", DBNull.Value, null, "", "" },
				new object[] { "12", "a1", "5", "2020-01-01", "aba" },
				new object[] { "x", "", "", "", "" });

			string[] lines = Lines(TableValidator.ValidateTable(table, rules));

			// Rows are numbered from 1. Row 3 fails every rule: 12 lies outside 1..9, "a1" misses
			// the regex, 5 is not greater than 5, 2020-01-01 is not before itself, and "aba" is
			// not one or two whole repeats of "ab". Row 4's "x" fails both Age rules, one line
			// each.
			string[] expected = { "3 Age", "3 Name", "3 Score", "3 Day", "3 Code", "4 Age", "4 Age" };
			Assert.Equal(expected.Length, lines.Length);
			for (int i = 0; i < expected.Length; i++)
			{
				string[] rowAndColumn = expected[i].Split(' ');
				Assert.Contains(rowAndColumn[0], lines[i]);
				Assert.Contains(rowAndColumn[1], lines[i]);
			}
		}

		[Fact]
		public void ValidateTable_ChecksCellsAgainstTheirKind()
		{
			Document rules = Rules(
				"Flag", "CompareValidator(Bool,Eq,true)",
				"Code", "CompareValidator(FixedLength,Neq,7)",
				"Size", "RangeValidator(FixedLength,1,3)",
				"Text", "RangeValidator(String,2,3);DefaultValidator(String)",
				"When", "DefaultValidator(DateTime)");
			DataTable table = Table(new[] { "Flag", "Code", "Size", "Text", "When" },
				new object[] { "True", "8", "2", "abc", "2021-02-03" },
				new object[] { "no", "7", "2.5", "abcd", "soon" });

			// Row 1 passes. Row 2 fails each column once: "no" is not a bool, 7 equals the Neq
			// value, "2.5" is not an int, "abcd" has 4 characters against 2..3, and "soon" is not
			// a date.
			string[] lines = Lines(TableValidator.ValidateTable(table, rules));

			Assert.Equal(5, lines.Length);
			Assert.All(lines, line => Assert.Contains("2", line));
		}

		[Fact]
		public void CompareValidator_StringLengthRules_ReportTheirOwnRule()
		{
			// For String, the rules compare text length. "abc" has 3 characters, not fewer than 3,
			// and "ab" has 2, not at least 3. Each message is the rule's resource text followed by
			// the limit.
			Assert.Equal(Resources.Validate_GreaterThan_CompareRuleLT_ValidateTipMsg + "3",
				new CompareValidator().Validate("abc", "String", "LessThan", "3"));
			Assert.Equal(Resources.Validate_GreaterThan_CompareRuleGTOE_ValidateTipMsg + "3",
				new CompareValidator().Validate("ab", "String", "GreaterThanOrEqual", "3"));
		}

		/// <summary>
		/// Each case throws ArgumentException, for an unknown validator name or a wrong parameter
		/// count.
		/// </summary>
		[Theory]
		[InlineData("LengthValidator(String)")]
		[InlineData("RangeValidator(Numeric,1)")]
		[InlineData("CompareValidator(Numeric,GreaterThan)")]
		[InlineData("RegexValidator()")]
		[InlineData("DefaultValidator(String,1)")]
		public void ValidateTable_ThrowsOnAnUnknownValidatorOrAWrongParameterCount(string validateText)
		{
			DataTable table = Table(new[] { "A" }, new object[] { "1" });

			Assert.Throws<ArgumentException>(() => TableValidator.ValidateTable(table, Rules("A", validateText)));
		}
	}
}
