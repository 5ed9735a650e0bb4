using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Xml.Linq;
using ClosedXML.Excel;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Log;

namespace GartetixXCoop
{
	/// <summary>
	/// MIG, the data exchange with an outside system: its contacts (Kontakte), search circles (Suchkreise) and base data
	/// (Grunddaten) come as Excel worksheets whose first row names the columns. Each row becomes a folder of the project
	/// configured for its kind, found again by its ID cell; the folder's attributes come from the row (ApplyAttributes).
	/// </summary>
	public static class MIG_Import
	{
		public const string Kontakte = "Kontakte";
		public const string Suchkreise = "Suchkreise";
		public const string Grunddaten = "Grunddaten";
		/// <summary>The columns that make a folder's attributes: its key, short and long name.</summary>
		public const string IdColumn = "ID";
		public const string ShortColumn = "Short";
		public const string LongColumn = "Long";

		/// <summary>Whether the last sync or reapply ran through.</summary>
		public static bool Successful { get; private set; }

		/// <summary>Brings the rows of the three source sheets into their projects: new IDs make folders, known ones are updated.</summary>
		public static void PerformSync(CurrentUserEnvironment aEnvironment)
		{
			Run(aEnvironment, "PerformSync", lContext =>
			{
				if (!XControllerDataLoad.LoadMigSettings(aEnvironment, lContext, out var lKontakte, out var lSuchkreise, out var lGrunddaten,
					out var lKandidatProjId, out var lSuchkreisProjId, out var lGrunddatenProjId, out _, out _))
					throw new InvalidOperationException("MIG is not set up.");
				var lCount = SyncSheet(lContext, Kontakte, lKontakte, lKandidatProjId)
					+ SyncSheet(lContext, Suchkreise, lSuchkreise, lSuchkreisProjId)
					+ SyncSheet(lContext, Grunddaten, lGrunddaten, lGrunddatenProjId);
				return $"MIG sync: {lCount} rows taken.";
			});
		}

		/// <summary>Sets the attributes of every imported folder again from the row it was made from.</summary>
		public static void ReapplyTemplateAttributes(CurrentUserEnvironment aEnvironment)
		{
			Run(aEnvironment, "ReapplyTemplateAttributes", lContext =>
			{
				var lRecords = lContext.MigRecords.Include(s => s.Folder).ToList();
				lRecords.ForEach(ApplyAttributes);
				lContext.SaveChanges();
				return $"MIG attributes reapplied to {lRecords.Count} folders.";
			});
		}

		/// <summary>Runs aWork in one transaction and logs its result in the work log; Successful tells how it went.</summary>
		private static void Run(CurrentUserEnvironment aEnvironment, string aName, Func<Entities, string> aWork)
		{
			Successful = false;
			try
			{
				using (var lContext = CurrentState.GetDefaultEntities(false))
				{
					string lMessage;
					using (var lTransaction = lContext.Database.BeginTransaction())
					{
						lMessage = aWork(lContext);
						lTransaction.Commit();
					}
					WorkLogger.Instance.Log(aEnvironment, lContext, WorkLogModule.LocalBusiness, WorkLogMethod.System, lMessage);
				}
				Successful = true;
			}
			catch (Exception aException)
			{
				aEnvironment.Log(ErrorLogLevel.Error, "MIG_Import." + aName, "MIG run failed.", aException);
			}
		}

		private static int SyncSheet(Entities aContext, string aSource, Tuple<string, string> aSheet, int aProjectId)
		{
			if (aContext.Projects.Find(aProjectId) == null)
				throw new InvalidOperationException($"The project {aProjectId} for {aSource} does not exist.");
			var lRecords = aContext.MigRecords.Include(s => s.Folder).Where(s => s.Source == aSource && s.Folder.ProjectID == aProjectId).ToList()
				.GroupBy(s => s.ExternalID).ToDictionary(s => s.Key, s => s.First());
			var lCount = 0;
			foreach (var lRow in ReadSheet(aSheet.Item1, aSheet.Item2))
			{
				var lId = Cell(lRow, IdColumn);
				if (string.IsNullOrWhiteSpace(lId))
					continue;
				if (!lRecords.TryGetValue(lId, out var lRecord))
				{
					lRecord = new MigRecord { Source = aSource, ExternalID = lId, Folder = new Folder { ProjectID = aProjectId } };
					aContext.MigRecords.Add(lRecord);
					lRecords[lId] = lRecord;
				}
				lRecord.RawData = new XElement("row", lRow.Select(s => new XElement("cell", new XAttribute("name", s.Key), s.Value))).ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
				lRecord.LastSync = DateTime.Now;
				ApplyAttributes(lRecord);
				lCount++;
			}
			aContext.SaveChanges();
			return lCount;
		}

		/// <summary>The rows of the worksheet below its header row, each as (column name, cell text) in column order.</summary>
		private static List<List<KeyValuePair<string, string>>> ReadSheet(string aPath, string aWorksheet)
		{
			using (var lWorkbook = new XLWorkbook(aPath))
			{
				var lSheet = lWorkbook.Worksheet(aWorksheet);
				var lLastColumn = lSheet.Row(1).LastCellUsed()?.Address.ColumnNumber ?? 0;
				var lNames = Enumerable.Range(1, lLastColumn).Select(s => lSheet.Cell(1, s).GetString().Trim()).ToList();
				return lSheet.RowsUsed().Where(s => s.RowNumber() > 1)
					.Select(lRow => lNames.Select((lName, lIndex) => new KeyValuePair<string, string>(lName, lRow.Cell(lIndex + 1).GetString()))
						.Where(s => s.Key.Length > 0).ToList())
					.ToList();
			}
		}

		/// <summary>The cells a record was made from, in column order.</summary>
		internal static List<KeyValuePair<string, string>> RawCells(MigRecord aRecord)
		{
			return string.IsNullOrEmpty(aRecord?.RawData) ? new List<KeyValuePair<string, string>>()
				: XElement.Parse(aRecord.RawData).Elements("cell").Select(s => new KeyValuePair<string, string>((string)s.Attribute("name"), s.Value)).ToList();
		}

		private static string Cell(List<KeyValuePair<string, string>> aCells, string aName)
			=> aCells.FirstOrDefault(s => string.Equals(s.Key, aName, StringComparison.OrdinalIgnoreCase)).Value?.Trim();

		/// <summary>The folder's short name is the row's Short (else its ID), its long name the row's Long.</summary>
		private static void ApplyAttributes(MigRecord aRecord)
		{
			var lCells = RawCells(aRecord);
			var lShort = Cell(lCells, ShortColumn);
			aRecord.Folder.FolderShort = string.IsNullOrEmpty(lShort) ? aRecord.ExternalID : lShort;
			aRecord.Folder.FolderLong = Cell(lCells, LongColumn) ?? string.Empty;
		}
	}
}
