namespace Gartetix.GartetixX.Constants
{
	/// <summary>Codes of the program's checks and fixes.</summary>
	public enum ErrorCodes
	{
		None,
		/// <summary>Collections of a deleted folder that are not marked deleted.</summary>
		CollectionsOfDeletedFolders,
		/// <summary>Collections without their print settings.</summary>
		MissingReportCollectionSettings
	}

	public static class GartetixConstant
	{
		/// <summary>The fixes every project gets once (recorded in TableUpgrades under the code's name).</summary>
		public static readonly ErrorCodes[] LegacyFixesAndUpgradesForProject = { ErrorCodes.CollectionsOfDeletedFolders, ErrorCodes.MissingReportCollectionSettings };

		/// <summary>The print font of a collection that has no settings yet.</summary>
		public const string DefaultFontName = "Arial";
		public const float DefaultFontSize = 10f;
	}
}
