namespace Gartetix.GartetixX.Data
{
	/// <summary>The rights an administrator grants to users in the database.</summary>
	public enum CentralRight
	{
		DoLocking
	}

	/// <summary>A central right granted to a user or a group.</summary>
	public class UserCentralRight
	{
		public int UserCentralRightID { get; set; }
		public int UserID { get; set; }
		public CentralRight CentralRight { get; set; }
	}

	public enum Status_UserSaving
	{
		Success,
		UserNotFound,
		UnExpectedError
	}
}
