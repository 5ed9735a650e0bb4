namespace Gartetix.GartetixX.Notify
{
	/// <summary>
	/// Tells the program's other windows (projects, addresses, cockpit) to reload. The admin tools hold none of
	/// them, so nothing here observes a notification.
	/// </summary>
	public static class NotificationCenter
	{
		public static void SendNotification(string aName, Notification aNotification)
		{
		}
	}

	public class Notification
	{
		public Notification(object aSender, object aUserInfo = null)
		{
			Sender = aSender;
			UserInfo = aUserInfo;
		}

		public object Sender { get; }
		public object UserInfo { get; }
	}

	/// <summary>Asks the address views to reload all addresses.</summary>
	public class AddressRefreshMessage
	{
	}
}
