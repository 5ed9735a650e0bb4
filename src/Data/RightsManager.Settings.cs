namespace Gartetix.GartetixX.Data
{
	public static partial class RightsManager
	{
		/// <summary>A hosting user works on the host's database; everyone else on their own.</summary>
		public static DatabaseType DatabaseType => IsHostingUser ? DatabaseType.Hosted : DatabaseType.Local;
	}
}
