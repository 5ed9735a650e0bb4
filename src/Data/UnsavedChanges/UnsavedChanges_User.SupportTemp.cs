// Temporary: the Presence group owns UnsavedChanges_User; this makes it partial until their file is merged.
namespace Gartetix.GartetixX.Data.UnsavedChanges
{
	public partial class UnsavedChanges_User
	{
	}
}
