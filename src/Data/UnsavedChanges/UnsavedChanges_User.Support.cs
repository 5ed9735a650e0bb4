namespace Gartetix.GartetixX.Data.UnsavedChanges
{
	public partial class UnsavedChanges_User
	{
		/// <summary>The new notification setting of the user (a group); null leaves it as it is.</summary>
		public GartetixNotificationSystemSetting? NotificationSystemSetting { get; set; }
	}
}
