using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Gartetix.GartetixX.Data
{
	/// <summary>
	/// A lock on a project, folder or report collection: LockID is the locked object's id. The locks of one
	/// laptop check-out share their Guid.
	/// </summary>
	public abstract class Lock
	{
		private static readonly List<Lock> _currentUserLocks = new List<Lock>();

		public Guid Guid { get; set; }
		public int LockID { get; set; }
		public int UserID { get; set; }
		public virtual User User { get; set; }
		public DateTime LockDate { get; set; }
		public string PCName { get; set; }

		/// <summary>Empties the cache of the current user's locks; RightsManager.LoadCurrentUserRights fills it.</summary>
		public static void ClearLocks()
		{
			lock (_currentUserLocks)
				_currentUserLocks.Clear();
		}

		internal static void AddLocks(IEnumerable<Lock> aLocks)
		{
			lock (_currentUserLocks)
				_currentUserLocks.AddRange(aLocks);
		}
	}

	public class ProjectLock : Lock
	{
		public int ProjectLockID { get; set; }
		[ForeignKey("LockID")]
		public virtual Project Project { get; set; }
	}

	public class FolderLock : Lock
	{
		public int FolderLockID { get; set; }
		[ForeignKey("LockID")]
		public virtual Folder Folder { get; set; }
	}

	public class ReportCollectionLock : Lock
	{
		public int ReportCollectionLockID { get; set; }
		[ForeignKey("LockID")]
		public virtual ReportCollection ReportCollection { get; set; }
	}
}
