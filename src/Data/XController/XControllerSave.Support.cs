using System;
using System.Linq;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Message;

namespace Gartetix.GartetixX.Data
{
	public static partial class XControllerSave
	{
		/// <summary>The progress steps SaveUserTaskWatchItem takes when it shows its progress.</summary>
		public const int SaveUserTaskWatchItem_Steps = 3;

		/// <summary>
		/// Adds the user's watch item of the given type for the company or employee aEntityId, or with
		/// aDeleteWatchItem deletes it. Only company and employee watch types have an entity to point to.
		/// With aShowProgress each step moves the shown MessageProgress on.
		/// </summary>
		public static bool SaveUserTaskWatchItem(CurrentUserEnvironment aEnvironment, int aUserId, int aEntityId, TaskWatchType aType, bool aEntityIsUser, bool aDeleteWatchItem, Entities aContext, bool aShowProgress, out Status_UserSaving aStatus)
		{
			aStatus = Status_UserSaving.UnExpectedError;
			try
			{
				if (aType != TaskWatchType.CompanyUserIsContent && aType != TaskWatchType.EmployeeUserIsContent)
					throw new ArgumentException($"Watch type {aType} has no address to point to.");
				int? lCompanyId = aType == TaskWatchType.CompanyUserIsContent ? aEntityId : (int?)null;
				int? lEmployeeId = aType == TaskWatchType.EmployeeUserIsContent ? aEntityId : (int?)null;
				var lExisting = aContext.TaskWatchItems.Where(s => s.UserID == aUserId && s.WatchType == aType && s.EntityIsUser == aEntityIsUser
					&& s.CompanyID == lCompanyId && s.EmployeeID == lEmployeeId).ToList();
				if (aShowProgress)
					MessageProgress.Step();

				if (aDeleteWatchItem)
					aContext.TaskWatchItems.RemoveRange(lExisting);
				else if (!lExisting.Any())
					aContext.TaskWatchItems.Add(new TaskWatchItem { UserID = aUserId, WatchType = aType, EntityIsUser = aEntityIsUser, CompanyID = lCompanyId, EmployeeID = lEmployeeId });
				if (aShowProgress)
					MessageProgress.Step();

				aContext.SaveChanges();
				if (aShowProgress)
					MessageProgress.Step();
				aStatus = Status_UserSaving.Success;
				return true;
			}
			catch (Exception lExc)
			{
				aEnvironment.Log(ErrorLogLevel.Error, typeof(XControllerSave).Name, $"Could not save the watch item {aType} {aEntityId} of user {aUserId}.", lExc);
				return false;
			}
		}
	}
}
