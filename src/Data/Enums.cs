/*
 * Database availability, server kind and storage mode; each alias equals the member it is assigned
 * from.
 */
namespace Gartetix.GartetixX.Data
{
	public enum DatabaseAvailability
	{
		Online,
		Available = Online,
		Ready = Online,
		Changing,
		Saving = Changing,
		Busy,
		InUse = Busy,
		Injected
	}

	public enum ServerType
	{
		NotSelected,
		MicrosoftSqlServer,
		SqlCompactEdition,
		Sqlite
	}

	public enum DataStoreType
	{
		Database,
		FileSystem,
		FileSystemAndDatabase
	}
}
