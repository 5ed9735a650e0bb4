using System.Data.Entity;

namespace Gartetix.GartetixX.Data
{
	public partial class Entities
	{
		public virtual DbSet<LicenceUsage> LicenceUsages { get; set; }
		public virtual DbSet<LicenceLog> LicenceLogs { get; set; }
	}
}
