using System;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Log;

namespace GartetixXCoop
{
	/// <summary>The MIG exports: the raw data of the search-circle and candidate projects as Excel workbooks.</summary>
	public static class MIG_Reporting
	{
		/// <summary>
		/// Writes the workbook of both (sheets Suchkreise and Kandidaten) and the one of the candidates only to the export
		/// paths of the MIG settings (a blank path is left out): one row a folder, its ID, Short and Long, then the other
		/// columns of the rows it was made from. False (and logged) when that fails.
		/// </summary>
		public static bool ExportRohdaten(Entities aContext)
		{
			var lEnvironment = RightsManager.UserEnvironment;
			try
			{
				if (!XControllerDataLoad.LoadMigSettings(lEnvironment, aContext, out _, out _, out _, out var lKandidatProjId, out var lSuchkreisProjId, out _, out _, out var lExportPaths))
					throw new InvalidOperationException("MIG is not set up.");
				Export(aContext, lExportPaths.Item1, Tuple.Create(MIG_Import.Suchkreise, lSuchkreisProjId), Tuple.Create("Kandidaten", lKandidatProjId));
				Export(aContext, lExportPaths.Item2, Tuple.Create("Kandidaten", lKandidatProjId));
				return true;
			}
			catch (Exception aException)
			{
				lEnvironment.Log(ErrorLogLevel.Error, "MIG_Reporting.ExportRohdaten", "MIG export failed.", aException);
				return false;
			}
		}

		private static void Export(Entities aContext, string aPath, params Tuple<string, int>[] aSheets)
		{
			if (string.IsNullOrWhiteSpace(aPath))
				return;
			using (var lWorkbook = new XLWorkbook())
			{
				foreach (var lSheet in aSheets)
					AddSheet(lWorkbook.Worksheets.Add(lSheet.Item1), aContext, lSheet.Item2);
				lWorkbook.SaveAs(aPath);
			}
		}

		private static void AddSheet(IXLWorksheet aSheet, Entities aContext, int aProjectId)
		{
			var lFolders = aContext.Folders.Where(s => s.ProjectID == aProjectId && !s.IsDeleted).OrderBy(s => s.FolderID).ToList();
			var lRecords = aContext.MigRecords.Where(s => s.Folder.ProjectID == aProjectId).ToList().GroupBy(s => s.FolderID).ToDictionary(s => s.Key, s => s.First());
			var lCells = lFolders.ToDictionary(s => s.FolderID, s => MIG_Import.RawCells(lRecords.TryGetValue(s.FolderID, out var lRecord) ? lRecord : null));
			var lOwn = new[] { MIG_Import.IdColumn, MIG_Import.ShortColumn, MIG_Import.LongColumn };
			var lColumns = lOwn.Concat(lCells.Values.SelectMany(s => s).Select(s => s.Key).Where(s => !lOwn.Contains(s, StringComparer.OrdinalIgnoreCase)).Distinct()).ToList();
			for (var lColumn = 0; lColumn < lColumns.Count; lColumn++)
				aSheet.Cell(1, lColumn + 1).SetValue(lColumns[lColumn]);
			var lRowNumber = 2;
			foreach (var lFolder in lFolders)
			{
				var lValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				foreach (var lCell in lCells[lFolder.FolderID])
					lValues[lCell.Key] = lCell.Value;
				lValues[MIG_Import.IdColumn] = lRecords.TryGetValue(lFolder.FolderID, out var lRecord) ? lRecord.ExternalID : string.Empty;
				lValues[MIG_Import.ShortColumn] = lFolder.FolderShort;
				lValues[MIG_Import.LongColumn] = lFolder.FolderLong;
				for (var lColumn = 0; lColumn < lColumns.Count; lColumn++)
					aSheet.Cell(lRowNumber, lColumn + 1).SetValue(lValues.TryGetValue(lColumns[lColumn], out var lValue) ? lValue ?? string.Empty : string.Empty);
				lRowNumber++;
			}
		}
	}
}
