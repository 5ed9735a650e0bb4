using System.Collections.Generic;
using System.Linq;

namespace Gartetix.GartetixX.Data
{
	public static partial class RightsManager
	{
		private static readonly object _rightsLock = new object();
		private static CurrentUserEnvironment _rightsEnvironment;
		private static HashSet<CentralRight> _centralRights = new HashSet<CentralRight>();

		/// <summary>True when the program works on a laptop's local copy of the database; check-outs are managed on the central one.</summary>
		public static bool IsLocalDatabase { get; set; }

		/// <summary>Does the environment's user hold the central right; the rights are read once per environment.</summary>
		public static bool GetCurrentCentralRight(CurrentUserEnvironment aEnvironment, CentralRight aRight, Entities aContext)
		{
			lock (_rightsLock)
			{
				if (_rightsEnvironment != aEnvironment)
				{
					if (aContext == null)
					{
						using (var lContext = CurrentState.GetDefaultEntities(false))
							ReadCentralRights(aEnvironment, lContext);
					}
					else
					{
						ReadCentralRights(aEnvironment, aContext);
					}
				}
				return _centralRights.Contains(aRight);
			}
		}

		/// <summary>Reads the current user's central rights again and, with aLoadLocks, fills the cache of their locks.</summary>
		public static void LoadCurrentUserRights(CurrentUserEnvironment aEnvironment, bool aReloadUser, bool aLoadLocks)
		{
			using (var lContext = CurrentState.GetDefaultEntities(false))
			{
				if (aReloadUser)
					aEnvironment.CurrentUser = lContext.Users.FirstOrDefault(s => s.UserID == aEnvironment.CurrentUser.UserID) ?? aEnvironment.CurrentUser;
				lock (_rightsLock)
					ReadCentralRights(aEnvironment, lContext);
				if (aLoadLocks)
				{
					var lUserId = aEnvironment.CurrentUser.UserID;
					Lock.ClearLocks();
					Lock.AddLocks(lContext.ProjectLocks.Where(s => s.UserID == lUserId).ToList());
					Lock.AddLocks(lContext.FolderLocks.Where(s => s.UserID == lUserId).ToList());
					Lock.AddLocks(lContext.ReportCollectionLocks.Where(s => s.UserID == lUserId).ToList());
				}
			}
		}

		private static void ReadCentralRights(CurrentUserEnvironment aEnvironment, Entities aContext)
		{
			var lUserId = aEnvironment.CurrentUser.UserID;
			// Granted to the user or to a group the user is in.
			var lHolderIds = aContext.Users.Where(s => s.UserID == lUserId).SelectMany(s => s.GroupsOfUser).Select(s => s.UserID).ToList();
			lHolderIds.Add(lUserId);
			_centralRights = new HashSet<CentralRight>(aContext.UserCentralRights.Where(s => lHolderIds.Contains(s.UserID)).Select(s => s.CentralRight));
			_rightsEnvironment = aEnvironment;
		}
	}
}
