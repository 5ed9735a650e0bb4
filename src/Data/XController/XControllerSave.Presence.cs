/*
 * Removes a user's licence usage rows, upserts the two mobile-mode settings through
 * SettingsManager.AddOrUpdateSetting, and writes the set members of an UnsavedChanges_User to a
 * stored user. Each method catches any exception, logs it through the environment it is given and
 * returns false, with an out status where it has one.
 */
using System;
using System.Linq;
using Gartetix.GartetixX.Data.UnsavedChanges;
using Gartetix.GartetixX.Log;

namespace Gartetix.GartetixX.Data
{
	/// <summary>Writes the program's data.</summary>
	public static partial class XControllerSave
	{
		/// <summary>Deletes the LicenceUsages rows of the user: the user is disconnected and the licences are free.</summary>
		public static bool DeleteLicenceUsageForUserName(CurrentUserEnvironment aEnvironment, string aUserName, Entities aContext, out Status_LicenceUsage aStatus)
		{
			try
			{
				// Matches on the user name, so every row with that name is removed in one
				// SaveChanges; when there is no such row, the call still ends with Success.
				aContext.LicenceUsages.RemoveRange(aContext.LicenceUsages.Where(s => s.GartetixUserName == aUserName).ToList());
				aContext.SaveChanges();
				aEnvironment.Log(ErrorLogLevel.Information, typeof(XControllerSave).Name, $"Licence usage of {aUserName} deleted.");
				aStatus = Status_LicenceUsage.Success;
				return true;
			}
			catch (Exception lExc)
			{
				aEnvironment.Log(ErrorLogLevel.Error, typeof(XControllerSave).Name, $"Could not delete the licence usage of {aUserName}.", lExc);
				aStatus = Status_LicenceUsage.UnExpectedError;
				return false;
			}
		}

		/// <summary>Saves Application/OfflineMode/OfflineModeActive and OfflineModeDefault; a null value leaves its row unchanged.</summary>
		public static bool SaveSetting_OfflineMode(CurrentUserEnvironment aEnvironment, bool? aActive, bool? aDefault, Entities aContext)
		{
			try
			{
				// Each upsert saves on its own, so if the second one fails the first stays stored
				// even though the method returns false.
				if (aActive.HasValue)
					SettingsManager.AddOrUpdateSetting(OfflineModeSetting("OfflineModeActive", aActive.Value), aContext);
				if (aDefault.HasValue)
					SettingsManager.AddOrUpdateSetting(OfflineModeSetting("OfflineModeDefault", aDefault.Value), aContext);
				return true;
			}
			catch (Exception lExc)
			{
				aEnvironment.Log(ErrorLogLevel.Error, typeof(XControllerSave).Name, "Could not save the mobile mode settings.", lExc);
				return false;
			}
		}

		private static Setting OfflineModeSetting(string aName, bool aValue)
		{
			// On insert the row keeps isVisible false, unlike rows from SaveAdminSetting; on
			// update, AddOrUpdateSetting changes only Value and SettingType.
			return new Setting { SettingCategory = "Application", SettingGroup = "OfflineMode", SettingName = aName, Value = aValue.ToString(), SettingType = SettingType.Bool, AdminSetting = true, CreationDate = DateTime.Now };
		}

		/// <summary>Writes the changes that were set in aChanges to the user aUserId.</summary>
		public static bool SaveUser(CurrentUserEnvironment aEnvironment, int aUserId, UnsavedChanges_User aChanges, Entities aContext, out Status_UserSaving aStatus)
		{
			try
			{
				// A missing user returns UserNotFound without logging and without saving.
				var lUser = aContext.Users.FirstOrDefault(s => s.UserID == aUserId);
				if (lUser == null)
				{
					aStatus = Status_UserSaving.UserNotFound;
					return false;
				}
				// The Set flag decides, not the value, so a null OfflineModeAvailable is written
				// too and puts the user back on the mobile-mode default.
				if (aChanges.OfflineModeAvailableSet)
					lUser.OfflineModeAvailable = aChanges.OfflineModeAvailable;
				// For this member null means no change, since the user's own property cannot be
				// null.
				if (aChanges.NotificationSystemSetting.HasValue)
					lUser.NotificationSystemSetting = aChanges.NotificationSystemSetting.Value;
				aContext.SaveChanges();
				aStatus = Status_UserSaving.Success;
				return true;
			}
			catch (Exception lExc)
			{
				aEnvironment.Log(ErrorLogLevel.Error, typeof(XControllerSave).Name, $"Could not save the user {aUserId}.", lExc);
				aStatus = Status_UserSaving.UnExpectedError;
				return false;
			}
		}
	}
}
