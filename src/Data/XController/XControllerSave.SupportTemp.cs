// Temporary: the Presence group owns XControllerSave.SaveUser; the minimum the Support group's page needs.
using System.Linq;
using Gartetix.GartetixX.Data.UnsavedChanges;

namespace Gartetix.GartetixX.Data
{
	public static partial class XControllerSave
	{
		public static bool SaveUser(CurrentUserEnvironment aEnvironment, int aUserId, UnsavedChanges_User aChanges, Entities aContext, out Status_UserSaving aStatus)
		{
			aStatus = Status_UserSaving.UnExpectedError;
			var lUser = aContext.Users.FirstOrDefault(s => s.UserID == aUserId);
			if (lUser == null)
				return false;
			if (aChanges.NotificationSystemSetting.HasValue)
				lUser.NotificationSystemSetting = aChanges.NotificationSystemSetting.Value;
			aContext.SaveChanges();
			aStatus = Status_UserSaving.Success;
			return true;
		}
	}
}
