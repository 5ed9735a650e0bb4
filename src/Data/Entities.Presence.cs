/*
 * Tables of licences in use, session logs, the locks on projects, folders and report collections,
 * and the central rights of users.
 */
using System.Data.Entity;

namespace Gartetix.GartetixX.Data
{
	public partial class Entities
	{
		public virtual DbSet<LicenceUsage> LicenceUsages { get; set; }
		public virtual DbSet<LicenceLog> LicenceLogs { get; set; }
		public virtual DbSet<ProjectLock> ProjectLocks { get; set; }
		public virtual DbSet<FolderLock> FolderLocks { get; set; }
		public virtual DbSet<ReportCollectionLock> ReportCollectionLocks { get; set; }
		public virtual DbSet<UserCentralRight> UserCentralRights { get; set; }
	}
}
