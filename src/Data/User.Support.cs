using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Gartetix.GartetixX.Data
{
	/// <summary>How a group is told of what concerns it.</summary>
	public enum GartetixNotificationSystemSetting
	{
		None,
		Notification,
		EMail,
		NotificationAndEMail
	}

	public partial class User
	{
		public GartetixNotificationSystemSetting NotificationSystemSetting { get; set; }

		/// <summary>The language the user works in; null follows the program's language.</summary>
		public string Language { get; set; }

		/// <summary>The members of a group (IsGroup).</summary>
		[InverseProperty(nameof(GroupsOfUser))]
		public virtual ICollection<User> UsersInThisGroup { get; set; } = new List<User>();

		/// <summary>The groups the user is a member of.</summary>
		[InverseProperty(nameof(UsersInThisGroup))]
		public virtual ICollection<User> GroupsOfUser { get; set; } = new List<User>();

		public virtual ICollection<TaskWatchItem> TaskWatchItems { get; set; } = new List<TaskWatchItem>();

		/// <summary>The active members of the group, as a grid's detail level shows them.</summary>
		[NotMapped]
		public BindingList<User> BindingListActiveUserInGroup => new BindingList<User>(UsersInThisGroup.Where(s => s.IsActive && !s.IsDeleted).OrderBy(s => s.UserName).ToList());

		/// <summary>The active users (no groups, no system users) who own no company and no employee.</summary>
		public static List<User> GetUsersWithoutAssignedAddresses(Entities aContext)
		{
			return aContext.Users
				.Where(s => s.IsActive && !s.IsDeleted && !s.IsGroup && !s.IsSystemUser
					&& !s.TaskWatchItems.Any(w => w.EntityIsUser && (w.WatchType == TaskWatchType.CompanyUserIsContent || w.WatchType == TaskWatchType.EmployeeUserIsContent)))
				.OrderBy(s => s.UserName)
				.ToList();
		}
	}
}
