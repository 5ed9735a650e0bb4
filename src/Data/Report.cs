using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Gartetix.GartetixX.Data
{
	/// <summary>A report of a report collection.</summary>
	public class Report
	{
		public int ReportID { get; set; }
		public int ReportCollectionID { get; set; }
		public virtual ReportCollection ReportCollection { get; set; }
		public string ReportCode { get; set; }
		public string ReportName { get; set; }

		[NotMapped]
		public string ReportCompleteName => string.IsNullOrEmpty(ReportName) ? ReportCode : $"{ReportCode} {ReportName}";
	}

	/// <summary>An item (chapter) of a report, with its text and free text as RTF; items nest under a parent, down from a root.</summary>
	public class ReportItem
	{
		public int ReportItemID { get; set; }
		public int ReportID { get; set; }
		public virtual Report Report { get; set; }
		public string ReportItemCode { get; set; }
		public int? ParentReportItemID { get; set; }
		[ForeignKey(nameof(ParentReportItemID))]
		public virtual ReportItem ParentReportItem { get; set; }
		[InverseProperty(nameof(ParentReportItem))]
		public virtual ICollection<ReportItem> ChildReportItems { get; set; } = new List<ReportItem>();
		public int? RootID { get; set; }
		[ForeignKey(nameof(RootID))]
		public virtual ReportItem Root { get; set; }
		public string ReportItemContentRTF { get; set; }
		public string ReportItemFreeTextRTF { get; set; }

		/// <summary>Report code, then the codes of root, parent and item.</summary>
		[NotMapped]
		public string ReportItemCompleteName => string.Join(" / ", new[] { Report?.ReportCode, Root != ParentReportItem ? Root?.ReportItemCode : null, ParentReportItem?.ReportItemCode, ReportItemCode }.Where(s => !string.IsNullOrEmpty(s)));
	}

	/// <summary>The print settings of a report collection; it shares the collection's id.</summary>
	public class ReportCollectionSetting
	{
		[Key, ForeignKey(nameof(ReportCollection))]
		public int ReportCollectionSettingID { get; set; }
		public virtual ReportCollection ReportCollection { get; set; }
		public int HyphenationFactor { get; set; }
		public string Font_TextAndHeader_FontName { get; set; }
		public float Font_TextAndHeader_Size { get; set; }
	}

	/// <summary>A fix or upgrade applied to the data: its key, and the entity and key it was applied for.</summary>
	public class TableUpgrade
	{
		public int TableUpgradeID { get; set; }
		public string TableUpgradeKey { get; set; }
		public string EntityAndKey { get; set; }
		public System.DateTime CreationDate { get; set; }
	}

	public partial class ReportCollection
	{
		public virtual ReportCollectionSetting ReportCollectionSetting { get; set; }

		[NotMapped]
		public string CollectionComplete => string.IsNullOrEmpty(CollectionLong) ? CollectionShort : $"{CollectionShort} - {CollectionLong}";
	}

	public partial class Folder
	{
		[NotMapped]
		public string FolderComplete => string.IsNullOrEmpty(FolderLong) ? FolderShort : $"{FolderShort} - {FolderLong}";
	}
}
