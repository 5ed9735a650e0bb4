using System.Data.Common;
using System.Data.Entity;

namespace Gartetix.GartetixX.Data
{
	/// <summary>
	/// The program's database (code first). A missing database is created the EF6 way and seeded
	/// with what a new database needs: the first admin user and the Version setting.
	/// </summary>
	public partial class Entities : DbContext
	{
		static Entities()
		{
			Database.SetInitializer(new EntitiesInitializer());
		}

		public Entities(DbConnection aConnection, bool aContextOwnsConnection)
			: base(aConnection, aContextOwnsConnection)
		{
		}

		public virtual DbSet<Setting> Settings { get; set; }
		public virtual DbSet<User> Users { get; set; }
		public virtual DbSet<WorkLog> WorkLogs { get; set; }
		public virtual DbSet<Project> Projects { get; set; }
		public virtual DbSet<Folder> Folders { get; set; }
		public virtual DbSet<ReportCollection> ReportCollections { get; set; }

		/// <summary>Commits and disposes the transaction; the context stays usable.</summary>
		public void CommitAndDispose(DbContextTransaction aTransaction)
		{
			aTransaction.Commit();
			aTransaction.Dispose();
		}
	}

	public class EntitiesInitializer : CreateDatabaseIfNotExists<Entities>
	{
		public const string DefaultAdminUserName = "Admin";

		protected override void Seed(Entities aContext)
		{
			aContext.Users.Add(new User { UserName = DefaultAdminUserName, FullName = "Administrator", IsActive = true, IsDefault = true });
			aContext.Settings.Add(new Setting
			{
				SettingCategory = "Application",
				SettingGroup = "General",
				SettingName = "Version",
				Value = typeof(Entities).Assembly.GetName().Version.ToString(),
				SettingType = SettingType.String,
				AdminSetting = true,
				CreationDate = System.DateTime.Now
			});
			aContext.SaveChanges();
		}
	}

	/// <summary>Registers the database providers: SQL Server Compact (stand-in) and SQL Server.</summary>
	public class GartetixDbConfiguration : DbConfiguration
	{
		public GartetixDbConfiguration()
		{
			SetProviderFactory("System.Data.SqlServerCe.4.0", System.Data.SqlServerCe.SqlCeProviderFactory.Instance);
			SetProviderServices("System.Data.SqlServerCe.4.0", System.Data.SqlServerCe.SqlCeProviderServices.Instance);
			SetProviderFactory("System.Data.SqlClient", System.Data.SqlClient.SqlClientFactory.Instance);
			SetProviderServices("System.Data.SqlClient", System.Data.Entity.SqlServer.SqlProviderServices.Instance);
		}
	}
}
