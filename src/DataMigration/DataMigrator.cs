/*
 * Reads an XML configuration describing a source data store, a target data store and a set of
 * table mappings, and turns it into two data helpers plus a list of ImportPlan objects. LoadConfig
 * loads the document and builds SourceHelper and TargetHelper through CreateDataHelper. It then
 * walks each item node to build a plan from its source table job, target table and field tasks,
 * throwing on the first missing or invalid attribute. Each step appends lines to a shared
 * StringBuilder log that ToString returns, so ToString only reports something after LoadConfig has
 * run. All properties have private setters, so LoadConfig is the only thing that fills them.
 */
using Galsaro.Core.Common.Helper.DataMigrate;
using Galsaro.Core.Data;
using Plans;
using System;
using System.Collections.Generic;
using System.Xml;

namespace DataMigration
{
	internal class DataMigrator
	{
		private string sourceConnectionString;
		private Galsaro.Core.Data.IDataHelper sourceHelper;
		private string targetConnectionString;
		private Galsaro.Core.Data.IDataHelper targetHelper;
		/// <summary>
		/// Null until LoadConfig runs; each LoadConfig call replaces it with a fresh list.
		/// </summary>
		private System.Collections.Generic.List<Plans.ImportPlan> mappings;
		
		// Fields
		private System.Xml.XmlDocument configDocument = new System.Xml.XmlDocument();
		/// <summary>
		/// Never cleared, so calling LoadConfig twice leaves both runs' lines in the text ToString
		/// returns.
		/// </summary>
		private System.Text.StringBuilder log = new System.Text.StringBuilder();
		
		// Methods
		public DataMigrator ()
		{
		}
		
		/// <summary>
		/// Fills every property from the file at path. It throws XmlException when a required node
		/// is missing and ArgumentException when a required attribute is missing or the data store
		/// type is unsupported; bad mode or transform values let Enum.Parse or Assembly.Load throw.
		/// A failure partway leaves whatever was already assigned, such as SourceHelper, or a
		/// Mappings list holding only the plans that passed.
		/// </summary>
		public void LoadConfig(string path)
		{
			// With no resolver, external resources such as DTDs or external entities referenced by
			// the file are not fetched while it loads.
			this.configDocument.XmlResolver = null;
			this.configDocument.Load(path);
			System.Xml.XmlNode fromNode = this.configDocument.SelectSingleNode(Licensing.NativeLibraryLoader.DecodeText("ZABhAHQAYQBNAGkAZwByAGEAdABlAFQAZQBtAHAAbABlAHQALwBmAHIAbwBtAEQAYQB0AGEA"));
			if (fromNode == null)
			{
				throw new System.Xml.XmlException(Licensing.NativeLibraryLoader.DecodeText("JwBkAGEAdABhAE0AaQBnAHIAYQB0AGUAVABlAG0AcABsAGUAdAAvAGYAcgBvAG0ARABhAHQAYQAnACAAbgBvAGQAZQAgAG4AbwB0ACAAZQB4AGkAcwB0AHMA"));
			}
			// This is the same attribute that CreateDataHelper passes to the factory as its second
			// argument, so the stored string and the helper's connection agree.
			this.SourceConnectionString = fromNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("YwBvAG4AbgBTAHQAcgBpAG4AZwA=")].Value;
			this.SourceHelper = this.CreateDataHelper(fromNode);
			this.log.AppendLine(Licensing.NativeLibraryLoader.DecodeText("RgByAG8AbQAgAEQAYQB0AGEAUwBvAHUAcgBjAGUAOgA="));
			// Logs the two attribute values that CreateDataHelper hands to the factory for this
			// node.
			this.log.AppendLine(System.String.Format(Licensing.NativeLibraryLoader.DecodeText("VAB5AHAAZQA6AHsAMAB9ACwAIABDAG8AbgBuAFMAdAByAGkAbgBnADoAewAxAH0A"), fromNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("dAB5AHAAZQA=")].Value, fromNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("YwBvAG4AbgBTAHQAcgBpAG4AZwA=")].Value));
			System.Xml.XmlNode toNode = this.configDocument.SelectSingleNode(Licensing.NativeLibraryLoader.DecodeText("ZABhAHQAYQBNAGkAZwByAGEAdABlAFQAZQBtAHAAbABlAHQALwB0AG8ARABhAHQAYQA="));
			if (toNode == null)
			{
				throw new System.Xml.XmlException(Licensing.NativeLibraryLoader.DecodeText("JwBkAGEAdABhAE0AaQBnAHIAYQB0AGUAVABlAG0AcABsAGUAdAAvAHQAbwBEAGEAdABhACcAIABuAG8AZABlACAAbgBvAHQAIABlAHgAaQBzAHQAcwA="));
			}
			// Mirrors the source handling above for the target node.
			this.TargetConnectionString = toNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("YwBvAG4AbgBTAHQAcgBpAG4AZwA=")].Value;
			this.TargetHelper = this.CreateDataHelper(toNode);
			this.log.AppendLine(Licensing.NativeLibraryLoader.DecodeText("VABvACAARABhAHQAYQBTAG8AdQByAGMAZQA6AA=="));
			this.log.AppendLine(System.String.Format(Licensing.NativeLibraryLoader.DecodeText("VAB5AHAAZQA6AHsAMAB9ACwAIABDAG8AbgBuAFMAdAByAGkAbgBnADoAewAxAH0A"), toNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("dAB5AHAAZQA=")].Value, toNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("YwBvAG4AbgBTAHQAcgBpAG4AZwA=")].Value));
			this.Mappings = new System.Collections.Generic.List<Plans.ImportPlan>();
			// Each matched item node becomes one plan, in document order; no matches leaves
			// Mappings empty rather than null.
			System.Xml.XmlNodeList itemNodes = this.configDocument.SelectNodes(Licensing.NativeLibraryLoader.DecodeText("ZABhAHQAYQBNAGkAZwByAGEAdABlAFQAZQBtAHAAbABlAHQALwBtAGEAcABwAGkAbgBnAC8AaQB0AGUAbQA="));
			foreach (System.Xml.XmlNode item in itemNodes)
			{
				// The filter wraps the plan so the primary key check after the field loop can pass
				// IsSameTargetField as a Predicate bound to this plan.
				var filter = new DataMigrator.ItemFilter();
				filter.Item = new Plans.ImportPlan();
				Plans.ImportPlan plan = filter.Item;
				// A missing title attribute becomes an empty string, which then appears in the log
				// and in this item's error messages.
				plan.Title = ((item.Attributes[Licensing.NativeLibraryLoader.DecodeText("YwBhAHAAdABpAG8AbgA=")] != null) ? item.Attributes[Licensing.NativeLibraryLoader.DecodeText("YwBhAHAAdABpAG8AbgA=")].Value : System.String.Empty);
				this.log.AppendLine(System.String.Format(Licensing.NativeLibraryLoader.DecodeText("IAAgAEQAYQB0AGEAIABNAGEAcABwAGkAbgBnACAASQB0AGUAbQA6AHsAMAB9AA=="), plan.Title));
				System.Xml.XmlNode fromTableNode = item.SelectSingleNode(Licensing.NativeLibraryLoader.DecodeText("ZgByAG8AbQBUAGEAYgBsAGUA"));
				if (fromTableNode == null)
				{
					throw new System.Xml.XmlException(System.String.Format(Licensing.NativeLibraryLoader.DecodeText("JwBkAGEAdABhAE0AaQBnAHIAYQB0AGUAVABlAG0AcABsAGUAdAAvAG0AYQBwAHAAaQBuAGcALwBpAHQAZQBtAFsAQABjAGEAcAB0AGkAbwBuAD0AJwB7ADAAfQAnAF0ALwBmAHIAbwBtAFQAYQBiAGwAZQAnACAAbgBvAGQAZQAgAG4AbwB0ACAAZQB4AGkAcwB0AHMA"), plan.Title));
				}
				// The name attribute must exist and be non-empty; whitespace alone passes this
				// check.
				if (fromTableNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("bgBhAG0AZQA=")] == null || string.IsNullOrEmpty(fromTableNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("bgBhAG0AZQA=")].Value))
				{
					throw new System.ArgumentException(Licensing.NativeLibraryLoader.DecodeText("TgBvACAAYwBvAG4AZgBpAGcAdQByAGEAdABpAG8AbgAgAG4AYQBtAGUAIABhAHQAdAByAGkAYgB1AHQAZQAgAG8AZgAgAGYAcgBvAG0AIAB0AGEAYgBsAGUA"));
				}
				var job = new Jobs.ImportJob();
				job.TableName = fromTableNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("bgBhAG0AZQA=")].Value;
				// An absent range attribute leaves Range empty, which the summary shows as covering
				// everything.
				job.Range = ((fromTableNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("cgBhAG4AZwBlAA==")] != null) ? fromTableNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("cgBhAG4AZwBlAA==")].Value : System.String.Empty);
				plan.Job = job;
				this.log.AppendLine(System.String.Format(Licensing.NativeLibraryLoader.DecodeText("IAAgACAAIABGAHIAbwBtACAAVABhAGIAbABlADoAewAwAH0ALAAgAE0AaQBnAHIAYQB0AGUAIAByAGEAbgBnAGUAOgB7ADEAfQA="), plan.Job.TableName, (System.String.IsNullOrEmpty(plan.Job.Range) ? Licensing.NativeLibraryLoader.DecodeText("QQBsAGwA") : plan.Job.Range)));
				System.Xml.XmlNode excelFormatNode = fromTableNode.SelectSingleNode(Licensing.NativeLibraryLoader.DecodeText("ZQB4AGMAZQBsAEYAbwByAG0AYQB0AA=="));
				// The format child is only honoured when the source helper is an OleDataHelper;
				// for any other helper it is ignored without a message.
				if (excelFormatNode != null && this.SourceHelper is Galsaro.Core.Data.OleDataHelper)
				{
					var spec = new ExcelFormats.ExcelFormat();
					string connectionString = this.SourceConnectionString;
					// The match is a case-insensitive substring search, so only connection strings
					// containing the key are scanned for a file path.
					if (connectionString.IndexOf(Licensing.NativeLibraryLoader.DecodeText("RABhAHQAYQAgAFMAbwB1AHIAYwBlAA=="), System.StringComparison.CurrentCultureIgnoreCase) != -1)
					{
						// For example, "A=x;B=y;" splits into "A=x" and "B=y", because the empty
						// trailing entry is dropped.
						string[] parts = connectionString.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
						foreach (string part in parts)
						{
							if (part.IndexOf(Licensing.NativeLibraryLoader.DecodeText("RABhAHQAYQAgAFMAbwB1AHIAYwBlAA=="), System.StringComparison.CurrentCultureIgnoreCase) != -1)
							{
								// Takes the text after the first '=', so a part
								// "Key=C:\d\book.xls" yields "C:\d\book.xls"; RemoveEmptyEntries
								// also makes "Key==x" yield "x".
								string dataSource = part.Split(new char[] { '=' }, System.StringSplitOptions.RemoveEmptyEntries)[1];
								string extension = System.IO.Path.GetExtension(dataSource);
								// Only a data source ending in one of the three listed extensions
								// sets the file path; otherwise the spec stays unset and no areas
								// are read.
								if (extension.Equals(Licensing.NativeLibraryLoader.DecodeText("LgB4AGwAcwA="), System.StringComparison.CurrentCultureIgnoreCase) || extension.Equals(Licensing.NativeLibraryLoader.DecodeText("LgB4AGwAcwB4AA=="), System.StringComparison.CurrentCultureIgnoreCase) || extension.Equals(Licensing.NativeLibraryLoader.DecodeText("LgBjAHMAdgA="), System.StringComparison.CurrentCultureIgnoreCase))
								{
									spec.FilePath = dataSource;
									// The first qualifying part wins and any later ones are not
									// examined.
									break;
								}
							}
						}
						if (!System.String.IsNullOrEmpty(spec.FilePath))
						{
							// Areas are separated by '$', so "[A1,B2]$[C3,D4]" gives two areas,
							// "[A1,B2]" and "[C3,D4]".
							string[] areas = excelFormatNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("aQBuAHYAYQBsAGkAZABBAHIAZQBhAA==")].Value.Split(new char[] { '$' }, System.StringSplitOptions.RemoveEmptyEntries);
							if (areas.Length > 0)
							{
								spec.Ranges = new System.Collections.Generic.List<Ranges.CellRange>();
								foreach (string area in areas)
								{
									// Splitting on ',' and trimming the brackets turns "[A1,B2]"
									// into Start "A1" and End "B2".
									string[] bounds = area.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
									spec.Ranges.Add(new Ranges.CellRange {
										Start = bounds[0].TrimStart(new char[] { '[' }),
										End = bounds[1].TrimEnd(new char[] { ']' })
									});
								}
								// The spec is attached only when at least one area was parsed;
								// otherwise Job.Spec is not assigned here.
								plan.Job.Spec = spec;
								this.log.AppendLine(System.String.Format(Licensing.NativeLibraryLoader.DecodeText("IAAgACAAIAAgACAARQB4AGMAZQBsACAARgBvAHIAbQBhAHQAOgBQAGEAdABoAD0AewAwAH0ALAAgAEkAbgB2AGEAbABpAGQAIABBAHIAZQBhACAAQwBvAHUAbgB0AD0AewAxAH0A"), plan.Job.Spec.FilePath, plan.Job.Spec.Ranges.Count));
							}
						}
					}
				}
				// The target table node is required just like the source table node, and its error
				// message also carries the item's title.
				System.Xml.XmlNode toTableNode = item.SelectSingleNode(Licensing.NativeLibraryLoader.DecodeText("dABvAFQAYQBiAGwAZQA="));
				if (toTableNode == null)
				{
					throw new System.Xml.XmlException(System.String.Format(Licensing.NativeLibraryLoader.DecodeText("JwBkAGEAdABhAE0AaQBnAHIAYQB0AGUAVABlAG0AcABsAGUAdAAvAG0AYQBwAHAAaQBuAGcALwBpAHQAZQBtAFsAQABjAGEAcAB0AGkAbwBuAD0AJwB7ADAAfQAnAF0ALwB0AG8AVABhAGIAbABlACcAIABuAG8AZABlACAAbgBvAHQAIABlAHgAaQBzAHQAcwA="), plan.Title));
				}
				if (toTableNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("bgBhAG0AZQA=")] == null || System.String.IsNullOrEmpty(toTableNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("bgBhAG0AZQA=")].Value))
				{
					throw new System.ArgumentException(Licensing.NativeLibraryLoader.DecodeText("TgBvACAAYwBvAG4AZgBpAGcAdQByAGEAdABpAG8AbgAgAG4AYQBtAGUAIABhAHQAdAByAGkAYgB1AHQAZQAgAG8AZgAgAHQAbwAgAHQAYQBiAGwAZQA="));
				}
				var target = new TargetTables.TargetTable();
				target.Name = toTableNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("bgBhAG0AZQA=")].Value;
				// A missing key attribute becomes an empty string, which turns off the key check
				// after the field loop.
				target.PrimaryKey = ((toTableNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("cABrAA==")] != null) ? toTableNode.Attributes[Licensing.NativeLibraryLoader.DecodeText("cABrAA==")].Value : System.String.Empty);
				plan.Target = target;
				this.log.AppendLine(System.String.Format(Licensing.NativeLibraryLoader.DecodeText("IAAgACAAIABUAG8AIABUAGEAYgBsAGUAOgB7ADAAfQAsACAAUABLADoAewAxAH0A"), plan.Target.Name, (System.String.IsNullOrEmpty(plan.Target.PrimaryKey) ? Licensing.NativeLibraryLoader.DecodeText("TgBvAA==") : plan.Target.PrimaryKey)));
				plan.Tasks = new System.Collections.Generic.List<Migration.MigrationTask>();
				// Each field entry node becomes one task, in document order; an item with no
				// entries gets an empty task list.
				System.Xml.XmlNodeList entryNodes = item.SelectNodes(Licensing.NativeLibraryLoader.DecodeText("ZgBpAGUAbABkAC8AZQBuAHQAcgB5AA=="));
				foreach (System.Xml.XmlNode entry in entryNodes)
				{
					// The source attribute only has to exist and may be empty, unlike the target
					// attribute checked next, which must be non-empty.
					if (entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("ZgByAG8AbQA=")] == null)
					{
						throw new System.ArgumentException(Licensing.NativeLibraryLoader.DecodeText("TgBvACAAYwBvAG4AZgBpAGcAdQByAGEAdABpAG8AbgAgAGYAcgBvAG0AIABhAHQAdAByAGkAYgB1AHQAZQAgAG8AZgAgAGYAaQBlAGwAZAAgAGUAbgB0AHIAeQA="));
					}
					if (entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("dABvAA==")] == null || System.String.IsNullOrEmpty(entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("dABvAA==")].Value))
					{
						throw new System.ArgumentException(Licensing.NativeLibraryLoader.DecodeText("TgBvACAAYwBvAG4AZgBpAGcAdQByAGEAdABpAG8AbgAgAHQAbwAgAGEAdAB0AHIAaQBiAHUAdABlACAAbwBmACAAZgBpAGUAbABkACAAZQBuAHQAcgB5AA=="));
					}
					Migration.MigrationTask task = new Migration.MigrationTask();
					task.SourceName = entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("ZgByAG8AbQA=")].Value;
					task.TargetName = entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("dABvAA==")].Value;
					// AAPI0xn9XN is the default and is replaced only when the mode attribute is
					// present and non-empty.
					task.Mode = MappingKinds.MappingKind.AAPI0xn9XN;
					if (entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("dgBhAGwAaQBkAGEAdABlAA==")] != null && !System.String.IsNullOrEmpty(entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("dgBhAGwAaQBkAGEAdABlAA==")].Value))
					{
						task.ValidateText = entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("dgBhAGwAaQBkAGEAdABlAA==")].Value;
					}
					if (entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("bQBvAGQAZQA=")] != null && !System.String.IsNullOrEmpty(entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("bQBvAGQAZQA=")].Value))
					{
						// This Enum.Parse overload is case-sensitive and throws ArgumentException
						// for an unknown name; a numeric string is also accepted.
						task.Mode = (MappingKinds.MappingKind)System.Enum.Parse(typeof(MappingKinds.MappingKind), entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("bQBvAGQAZQA=")].Value);
					}
					// The mode is parsed before this test, so a mode attribute of ACiGlU3IfJ stops
					// any transform from being loaded.
					if (entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("dAByAGEAbgBzAGYAbwByAG0A")] != null && !System.String.IsNullOrEmpty(entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("dAByAGEAbgBzAGYAbwByAG0A")].Value) && task.Mode != MappingKinds.MappingKind.ACiGlU3IfJ)
					{
						// The attribute holds an assembly name and a type name separated by a
						// comma; "Lib,Lib.T" loads assembly "Lib" and creates "Lib.T".
						string[] typeInfo = entry.Attributes[Licensing.NativeLibraryLoader.DecodeText("dAByAGEAbgBzAGYAbwByAG0A")].Value.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
						// CreateInstance with ignoreCase true returns null when the type is not
						// found, which leaves Transform null, while a type that does not implement
						// ITransform makes the cast throw InvalidCastException.
						task.Transform = (Galsaro.Core.Common.Helper.DataMigrate.ITransform)System.Reflection.Assembly.Load(typeInfo[0]).CreateInstance(typeInfo[1], true);
					}
					plan.Tasks.Add(task);
					string format = Licensing.NativeLibraryLoader.DecodeText("IAAgACAAIAAgACAATQBhAHAAcABpAG4AZwAgAEYAaQBlAGwAZAA6AHsAMAB9AC4AewAxAH0AIAA9AD0APQA9AD4AIAB7ADIAfQAuAHsAMwB9ACwAIABNAG8AZABlAD0AewA0AH0ALAAgAFQAcgBhAG4AcwBmAG8AcgBtAD0AewA1AH0ALAAgAFYAYQBsAGkAZABhAHQAZQA9AHsANgB9AA==");
					// A null transform or an empty validate text is logged with a fixed
					// placeholder instead.
					object[] objects = new System.Object[] { plan.Job.TableName, task.SourceName, plan.Target.Name, task.TargetName, task.Mode, (task.Transform == null ? Licensing.NativeLibraryLoader.DecodeText("TgB1AGwAbAA=") : task.Transform.ToString()), (System.String.IsNullOrEmpty(task.ValidateText) ? Licensing.NativeLibraryLoader.DecodeText("TgB1AGwAbAA=") : task.ValidateText) };
					this.log.AppendLine(System.String.Format(format, objects));
					this.log.AppendLine(Licensing.NativeLibraryLoader.DecodeText("IAAgACAAIAAgACAAPQA9AD0APQA9AD0APQA9AD0APQA9AD0APQA9AD0APQA9AD0APQA9AD0APQA9AD0APQA="));
				}
				// When a key is set, at least one task's target name must equal it, compared
				// case-insensitively in the current culture; otherwise LoadConfig throws and this
				// plan is not added.
				if (!System.String.IsNullOrEmpty(plan.Target.PrimaryKey))
				{
					if (!plan.Tasks.Exists(new System.Predicate<Migration.MigrationTask>(filter.IsSameTargetField)))
					{
						throw new System.ArgumentException(Licensing.NativeLibraryLoader.DecodeText("TgBvACAAYwBvAG4AdABhAGkAbgAgAHAAawAgAGkAbgAgAGYAaQBlAGwAZAAgAGwAaQBzAHQA"));
					}
				}
				// Plans are added only after every check for the item has passed.
				this.Mappings.Add(plan);
				this.log.AppendLine(Licensing.NativeLibraryLoader.DecodeText("IAAgAD0APQA9AD0APQA9AD0APQA9AD0APQA9AD0APQA9AD0APQA9AD0APQA9AD0APQA9AD0A"));
			}
			
		}
		
		/// <summary>
		/// Requires two non-empty attributes on the node and asks DataHelperFactory for a helper
		/// built from them. A null result becomes an ArgumentException whose message includes the
		/// first attribute's value.
		/// </summary>
		private Galsaro.Core.Data.IDataHelper CreateDataHelper(System.Xml.XmlNode node)
		{
			if (node.Attributes[Licensing.NativeLibraryLoader.DecodeText("dAB5AHAAZQA=")] == null || System.String.IsNullOrEmpty(node.Attributes[Licensing.NativeLibraryLoader.DecodeText("dAB5AHAAZQA=")].Value))
			{
				throw new System.ArgumentException(Licensing.NativeLibraryLoader.DecodeText("TgBvACAAYwBvAG4AZgBpAGcAdQByAGEAdABpAG8AbgAgAGQAYQB0AGEAcwBvAHUAcgBjAGUAIAB0AHkAcABlAA=="));
			}
			if (node.Attributes[Licensing.NativeLibraryLoader.DecodeText("YwBvAG4AbgBTAHQAcgBpAG4AZwA=")] == null || System.String.IsNullOrEmpty(node.Attributes[Licensing.NativeLibraryLoader.DecodeText("YwBvAG4AbgBTAHQAcgBpAG4AZwA=")].Value))
			{
				throw new System.ArgumentException(Licensing.NativeLibraryLoader.DecodeText("TgBvACAAYwBvAG4AZgBpAGcAdQByAGEAdABpAG8AbgAgAGQAYQB0AGEAcwBvAHUAcgBjAGUAIABjAG8AbgBuAHMAdAByAGkAbgBnAA=="));
			}
			Galsaro.Core.Data.IDataHelper helper = Galsaro.Core.Data.DataHelperFactory.GetDataHelper(node.Attributes[Licensing.NativeLibraryLoader.DecodeText("dAB5AHAAZQA=")].Value, node.Attributes[Licensing.NativeLibraryLoader.DecodeText("YwBvAG4AbgBTAHQAcgBpAG4AZwA=")].Value);
			if (helper == null)
			{
				throw new System.ArgumentException(System.String.Format(Licensing.NativeLibraryLoader.DecodeText("RABvAG4AJwB0ACAAcwB1AHAAcABvAHIAdAAgAGQAYQB0AGEAcwBvAHUAcgBjAGUAIAB0AHkAcABlACAAJwB7ADAAfQAnAA=="), node.Attributes[Licensing.NativeLibraryLoader.DecodeText("dAB5AHAAZQA=")].Value));
			}
			return helper;
		}
		public string SourceConnectionString
		{
			get { return this.sourceConnectionString; }
			private set { this.sourceConnectionString = value; }
		}
		public Galsaro.Core.Data.IDataHelper SourceHelper
		{
			get { return this.sourceHelper; }
			private set { this.sourceHelper = value; }
		}
		public string TargetConnectionString
		{
			get { return this.targetConnectionString; }
			private set { this.targetConnectionString = value; }
		}
		public Galsaro.Core.Data.IDataHelper TargetHelper
		{
			get { return this.targetHelper; }
			private set { this.targetHelper = value; }
		}
		/// <summary>
		/// Null until LoadConfig runs.
		/// </summary>
		public System.Collections.Generic.List<Plans.ImportPlan> Mappings
		{
			get { return this.mappings; }
			private set { this.mappings = value; }
		}
		/// <summary>
		/// Returns the accumulated configuration log rather than describing the object, and is
		/// empty before LoadConfig has run.
		/// </summary>
		public override string ToString()
		{
			return this.log.ToString();
		}
		/// <summary>
		/// Binds one plan to IsSameTargetField so the method can serve as a Predicate over that
		/// plan's tasks; Item and its Target must be set before the method is used.
		/// </summary>
		private sealed class ItemFilter
		{
			
			// Fields
			public Plans.ImportPlan Item;
			
			// Constructors
			public ItemFilter ()
			{
			}
			
			// Methods
			public bool IsSameTargetField(Migration.MigrationTask task)
			{
				// TargetName is non-null here because LoadConfig only builds tasks whose target
				// attribute is non-empty.
				return task.TargetName.Equals(this.Item.Target.PrimaryKey, System.StringComparison.CurrentCultureIgnoreCase);
			}
		}
	}
}
