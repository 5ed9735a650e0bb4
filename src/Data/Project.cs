/*
 * The project tree: a project holds folders and a folder holds report collections, each child
 * pointing back by its parent's ID and navigation property. IsDeleted flags a row instead of
 * removing it, so queries filter on it. The classes are partial, and the report file adds display
 * names and print settings to them.
 */
using System.Collections.Generic;

namespace Gartetix.GartetixX.Data
{
	public partial class Project
	{
		public int ProjectID { get; set; }
		public int ProjectNumber { get; set; }
		public string ProjectShort { get; set; }
		public string ProjectLong { get; set; }
		public bool IsDeleted { get; set; }
		public virtual ICollection<Folder> Folders { get; set; } = new List<Folder>();
	}

	public partial class Folder
	{
		public int FolderID { get; set; }
		public int ProjectID { get; set; }
		public virtual Project Project { get; set; }
		public string FolderShort { get; set; }
		public string FolderLong { get; set; }
		public bool IsDeleted { get; set; }
		public virtual ICollection<ReportCollection> ReportCollections { get; set; } = new List<ReportCollection>();
	}

	public partial class ReportCollection
	{
		public int ReportCollectionID { get; set; }
		public int FolderID { get; set; }
		public virtual Folder Folder { get; set; }
		public string CollectionShort { get; set; }
		public string CollectionLong { get; set; }
		public bool IsDeleted { get; set; }
	}
}
