// Temporary: the Settings group owns XControllerCleanDatabase's orphan routines; empty stand-ins with their signatures.
namespace Gartetix.GartetixX.Data
{
	public static partial class XControllerCleanDatabase
	{
		public static void DeleteOrphans_SQLCE(CurrentUserEnvironment aEnvironment, bool aShowProgress, Entities aContext)
		{
		}

		public static void DeleteOrphans(CurrentUserEnvironment aEnvironment, bool aShowProgress, Entities aContext)
		{
		}
	}
}
