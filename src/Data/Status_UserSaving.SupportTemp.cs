// Temporary: the Presence group owns Status_UserSaving; the values the Support group's code uses.
namespace Gartetix.GartetixX.Data
{
	public enum Status_UserSaving
	{
		Success,
		UnExpectedError
	}
}
