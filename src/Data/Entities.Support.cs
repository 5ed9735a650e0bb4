/*
 * Tables of the central and project address books, reports and their items, collection print
 * settings and the record of applied fixes and upgrades.
 */
using System.Data.Entity;

namespace Gartetix.GartetixX.Data
{
	public partial class Entities
	{
		public virtual DbSet<Company> Companies { get; set; }
		public virtual DbSet<Employee> Employees { get; set; }
		public virtual DbSet<CompanyProjectData> CompanyProjectDatas { get; set; }
		public virtual DbSet<TaskWatchItem> TaskWatchItems { get; set; }
		public virtual DbSet<Report> Reports { get; set; }
		public virtual DbSet<ReportItem> ReportItems { get; set; }
		public virtual DbSet<ReportCollectionSetting> ReportCollectionSettings { get; set; }
		public virtual DbSet<TableUpgrade> TableUpgrades { get; set; }
	}
}
