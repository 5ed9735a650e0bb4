namespace Gartetix.GartetixX.Coop
{
	/// <summary>Values shared with the cooperating parts of the program.</summary>
	public class Coop
	{
		public static class GartetixDatabases
		{
			public const int MsSqlServer = 1;
			public const int SqlCE4 = 6;
		}

		public static Coop Instance { get; } = new Coop();

		/// <summary>The database type in use (GartetixDatabases).</summary>
		public int GartetixXDatabaseType { get; set; }
	}
}
