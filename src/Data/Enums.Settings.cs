namespace Gartetix.GartetixX.Data
{
	/// <summary>How prints are kept; stored by name, and a stored value reads back under any of its names.</summary>
	public enum PrintStoreSetting
	{
		None,
		Disabled = None,
		StoreNone = None,
		StorePdf,
		OnlyReports = StorePdf,
		StoreToFile = StorePdf,
		DoNotStorePdf,
		AllPrints = DoNotStorePdf,
		StoreToDB = DoNotStorePdf
	}

	/// <summary>The quality images are stored with, low to high; stored by name.</summary>
	public enum ImageQualitySetting
	{
		Min,
		Mininum = Min,
		Low,
		Medium,
		Middle = Medium,
		High
	}

	public enum PrintLanguage
	{
		German,
		English,
		French,
		Italian
	}

	/// <summary>Where the database runs: on the customer's own server, or at the host.</summary>
	public enum DatabaseType
	{
		Local,
		Hosted
	}

	/// <summary>The step of saving an MS SQL connection; after a failure it names the step that failed.</summary>
	public enum Status_SaveMsSqlDbConnection
	{
		Success,
		CreatingIniBackup,
		NoChanges,
		Exception,
		CreatingConnectionString,
		SavingConnectionString,
		SavingConnectionString_New,
		Worklogs,
		CheckIniFile
	}

	/// <summary>The step of saving a SQL CE connection; after a failure it names the step that failed.</summary>
	public enum Status_SaveSdfDbConnection
	{
		Success,
		CreatingIniBackup,
		Exception,
		NoChanges,
		SetDbType,
		SetSdfFilePath,
		Worklogs,
		CheckIniFile
	}
}
