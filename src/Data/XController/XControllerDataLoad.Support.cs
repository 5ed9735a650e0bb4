using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Gartetix.GartetixX.Data
{
	/// <summary>Reads the program's data.</summary>
	public static partial class XControllerDataLoad
	{
		/// <summary>The owner watch items (with their active users) of the company.</summary>
		public static List<TaskWatchItem> GetAllAssignedUsersForCompany(int aCompanyId, Entities aContext)
		{
			return GetAssignedUsers(aContext, TaskWatchType.CompanyUserIsContent).Where(s => s.CompanyID == aCompanyId).ToList();
		}

		/// <summary>The owner watch items (with their active users) of the employee.</summary>
		public static List<TaskWatchItem> GetAllAssignedUsersForEmployee(int aEmployeeId, Entities aContext)
		{
			return GetAssignedUsers(aContext, TaskWatchType.EmployeeUserIsContent).Where(s => s.EmployeeID == aEmployeeId).ToList();
		}

		private static IQueryable<TaskWatchItem> GetAssignedUsers(Entities aContext, TaskWatchType aType)
		{
			return aContext.TaskWatchItems.Include(s => s.User)
				.Where(s => s.EntityIsUser && s.WatchType == aType && s.User.IsActive && !s.User.IsDeleted)
				.OrderBy(s => s.User.UserName);
		}
	}
}
