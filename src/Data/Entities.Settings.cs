/*
 * Tables of imported MIG source rows and of report items flattened for search.
 */
using System.Data.Entity;

namespace Gartetix.GartetixX.Data
{
	public partial class Entities
	{
		public virtual DbSet<MigRecord> MigRecords { get; set; }
		public virtual DbSet<NormalizedReportItem> NormalizedReportItems { get; set; }
	}
}
