using System;

namespace Gartetix.GartetixX.Data
{
	/// <summary>
	/// One row of a MIG source sheet and the folder that was made from it: Source is the sheet's kind (Kontakte,
	/// Suchkreise, Grunddaten), ExternalID the row's ID cell, RawData all its cells (as MIG_Import writes them).
	/// </summary>
	public class MigRecord
	{
		public int MigRecordID { get; set; }
		public int FolderID { get; set; }
		public virtual Folder Folder { get; set; }
		public string Source { get; set; }
		public string ExternalID { get; set; }
		public string RawData { get; set; }
		public DateTime LastSync { get; set; }
	}

	/// <summary>A report item as plain text, for the full-text search of SQL Server (NormalizationJob fills it).</summary>
	public class NormalizedReportItem
	{
		public int NormalizedReportItemID { get; set; }
		public int ReportItemID { get; set; }
		public string ReportItemShort { get; set; }
		public string ReportItemContent { get; set; }
		public string ReportItemComment { get; set; }
		public string InvolvedData { get; set; }
		public string MetaData { get; set; }
	}
}
