using System;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraRichEdit;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Log;

namespace Gartetix.GartetixX.DataIO
{
	/// <summary>
	/// Imports report items from a worksheet into a project: below a header row, each row names folder (short),
	/// collection (short), report code, item code and the item's text. A row's item is added to its report, or its
	/// text replaces the text of the item with that code.
	/// </summary>
	public class CustomReportItemImportFromExcel : IDisposable
	{
		private XLWorkbook _workbook;

		/// <summary>
		/// Without aFilePath the user picks the file; without aSheetName the first sheet is read. A text equal to
		/// aNotSetDefaultWhenValue, or with aNotSetIfNumber given a number, leaves the item's text as it is.
		/// False when the import was cancelled or a row could not be imported.
		/// </summary>
		public bool PerformReportItemImport(CurrentUserEnvironment aEnvironment, int aProjectId, string aFilePath, string aSheetName, string aNotSetDefaultWhenValue, string aNotSetIfNumber)
		{
			if (string.IsNullOrEmpty(aFilePath))
			{
				using (var lDialog = new OpenFileDialog { Filter = "Excel (*.xlsx)|*.xlsx" })
				{
					if (lDialog.ShowDialog() != DialogResult.OK)
						return false;
					aFilePath = lDialog.FileName;
				}
			}
			_workbook = new XLWorkbook(aFilePath);
			var lSheet = string.IsNullOrEmpty(aSheetName) ? _workbook.Worksheets.First() : _workbook.Worksheet(aSheetName);
			var lResult = true;
			int lImported = 0;
			using (var lContext = CurrentState.GetDefaultEntities())
			{
				var lServer = new RichEditDocumentServer();
				foreach (var lRow in lSheet.RowsUsed().Skip(1))
				{
					string lFolder = lRow.Cell(1).GetString(), lCollection = lRow.Cell(2).GetString(), lReportCode = lRow.Cell(3).GetString(), lItemCode = lRow.Cell(4).GetString();
					var lReport = lContext.Reports.FirstOrDefault(s => s.ReportCode == lReportCode && s.ReportCollection.CollectionShort == lCollection && !s.ReportCollection.IsDeleted
						&& s.ReportCollection.Folder.FolderShort == lFolder && !s.ReportCollection.Folder.IsDeleted && s.ReportCollection.Folder.ProjectID == aProjectId);
					if (lReport == null || string.IsNullOrWhiteSpace(lItemCode))
					{
						aEnvironment.Log(ErrorLogLevel.Warning, this, $"Custom import: row {lRow.RowNumber()} names no report of project {aProjectId}.");
						lResult = false;
						continue;
					}
					var lItem = lContext.ReportItems.FirstOrDefault(s => s.ReportID == lReport.ReportID && s.ReportItemCode == lItemCode);
					if (lItem == null)
						lItem = lContext.ReportItems.Add(new ReportItem { ReportID = lReport.ReportID, ReportItemCode = lItemCode });
					var lText = lRow.Cell(5).GetString();
					if (lText != aNotSetDefaultWhenValue && (string.IsNullOrEmpty(aNotSetIfNumber) || !lRow.Cell(5).DataType.Equals(XLDataType.Number)))
					{
						lServer.RtfText = lText;
						lItem.ReportItemContentRTF = lServer.RtfText;
					}
					lImported++;
				}
				lContext.SaveChanges();
				WorkLogger.Instance.Log(aEnvironment, lContext, WorkLogModule.AdminTools, WorkLogMethod.New, $"Custom import: {lImported} report items from {aFilePath}");
			}
			return lResult;
		}

		public void Dispose()
		{
			_workbook?.Dispose();
		}
	}
}
