using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;
using Gartetix.GartetixX.Message;

namespace Gartetix.GartetixX.Printing
{
	/// <summary>
	/// Writes texts of the program to a workbook in My Documents, "&lt;name&gt;.xlsx": one row a key with its English, German,
	/// Italian and French text and its change date. Each row moves the shown MessageProgress on.
	/// </summary>
	public class LocalizationExport
	{
		public static readonly string[] Columns = { "Key", "en", "de", "it-IT", "fr", "ChangeDate" };

		public LocalizationExport(Dictionary<string, string[]> aResourceDictionary, string aName)
		{
			FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), aName + ".xlsx");
			using (var lWorkbook = new XLWorkbook())
			{
				var lSheet = lWorkbook.Worksheets.Add(aName);
				for (int i = 0; i < Columns.Length; i++)
					lSheet.Cell(1, i + 1).Value = Columns[i];
				int lRow = 2;
				foreach (var lEntry in aResourceDictionary)
				{
					lSheet.Cell(lRow, 1).SetValue(lEntry.Key);
					for (int i = 0; i < lEntry.Value.Length; i++)
						lSheet.Cell(lRow, i + 2).SetValue(lEntry.Value[i] ?? string.Empty);
					lRow++;
					MessageProgress.Step();
				}
				lWorkbook.SaveAs(FilePath);
			}
		}

		public string FilePath { get; }
	}
}
