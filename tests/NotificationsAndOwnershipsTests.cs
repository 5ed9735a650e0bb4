/*
 * Drives the notifications-and-ownership admin page through its grids, lookups and bar buttons,
 * and checks both what it shows and what it saves. Each test gets its own TestDatabase and seeds
 * it through Open. Saved results are then read back through a fresh context, so only stored data
 * is seen, not the page's objects. Rows turns a grid column into the texts the user would see, in
 * row order, so assertions compare ordered lists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Gartetix.GartetixX.AdminTools;
using Gartetix.GartetixX.Controls;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Message;
using Gartetix.Tests.Helpers;
using Xunit;

namespace Gartetix.Tests
{
	public class NotificationsAndOwnershipsTests
	{
		/// <summary>Starts the program on a database with a group of two members (one inactive), two companies with an
		/// employee each, the user Owner owning the company ACME and the user Free owning nothing; shows the page.</summary>
		private static AdminControls_NotificationsAndOwnerships Open(TestDatabase aDatabase)
		{
			// Start comes before the seeding. The Admin user that later appears among the
			// unassigned users is not added here, so it comes from Start.
			aDatabase.Start();
			using (var lContext = aDatabase.Open())
			{
				var lOwner = new User { UserName = "Owner", IsActive = true };
				var lGroup = new User { UserName = "Planners", IsActive = true, IsGroup = true };
				lGroup.UsersInThisGroup.Add(lOwner);
				lGroup.UsersInThisGroup.Add(new User { UserName = "Gone", IsActive = false });
				lContext.Users.Add(lGroup);
				lContext.Users.Add(new User { UserName = "Free", IsActive = true });
				var lAcme = new Company { CompanyShort = "ACME", CompanyLong = "Acme Ltd" };
				lAcme.Employees.Add(new Employee { EmployeeShort = "JD", EmployeeLong = "John Doe" });
				var lBeta = new Company { CompanyShort = "BETA", CompanyLong = "Beta Corp" };
				lBeta.Employees.Add(new Employee { EmployeeShort = "MS", EmployeeLong = "Mary Smith" });
				lContext.Companies.Add(lAcme);
				lContext.Companies.Add(lBeta);
				// This first save gives lOwner and lAcme their stored keys, which the watch item
				// below is built from.
				lContext.SaveChanges();
				// This one watch item is what makes Owner the owner of ACME: it is the ticked
				// address row and it keeps Owner off the unassigned list.
				lContext.TaskWatchItems.Add(new TaskWatchItem { UserID = lOwner.UserID, EntityIsUser = true, WatchType = TaskWatchType.CompanyUserIsContent, CompanyID = lAcme.CompanyID });
				lContext.SaveChanges();
			}
			return Pages.ShowPage<AdminControls_NotificationsAndOwnerships>(aDatabase.MainForm, "NotificationsAndOwnership");
		}

		private static List<string> Rows(GridView aView, string aFieldName)
		{
			// Reads display texts for row handles 0 to DataRowCount - 1, so a filter on the view
			// shortens the list just as it does on screen.
			return Enumerable.Range(0, aView.DataRowCount).Select(s => aView.GetRowCellDisplayText(s, aView.Columns[aFieldName])).ToList();
		}

		[Fact]
		public void ChangingAGroupsNotificationTypeSavesIt()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				var lView = Pages.Field<GridView>(lPage, "gridViewUsersNotificationSetting");
				// Only the group is listed, at row 0, which the edit below relies on.
				Assert.Equal(new[] { "Planners" }, Rows(lView, "UserName"));
				lView.EditCell(0, lView.Columns["NotificationSystemSetting"], GartetixNotificationSystemSetting.EMail);
				using (var lContext = lDatabase.Open())
					Assert.Equal(GartetixNotificationSystemSetting.EMail, lContext.Users.Single(s => s.UserName == "Planners").NotificationSystemSetting);
			}
		}

		[Fact]
		public void AFailedSaveRevertsTheCellAndShowsTheErrorToast()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				var lView = Pages.Field<GridView>(lPage, "gridViewUsersNotificationSetting");
				using (var lContext = lDatabase.Open())
				{
					// The group is deleted behind the page's back, with its members detached
					// first, so the grid keeps a row whose record is gone.
					var lGroup = lContext.Users.Include("UsersInThisGroup").Single(s => s.UserName == "Planners");
					lGroup.UsersInThisGroup.Clear();
					lContext.Users.Remove(lGroup);
					lContext.SaveChanges();
				}
				lView.EditCell(0, lView.Columns["NotificationSystemSetting"], GartetixNotificationSystemSetting.EMail);
				// The row is back at None, its seeded value, and an open MessageNotify tagged
				// Error shows that the failure was reported.
				Assert.Equal(GartetixNotificationSystemSetting.None, ((User)lView.GetRow(0)).NotificationSystemSetting);
				Assert.Contains(Application.OpenForms.OfType<MessageNotify>(), s => (NotifyType)s.Tag == NotifyType.Error);
			}
		}

		[Fact]
		public void AGroupRowShowsItsActiveMembers()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				// Focusing the group row fills the member grid. Gone is also a member but is
				// inactive, so only Owner is listed.
				Pages.Field<GridView>(lPage, "gridViewUsersNotificationSetting").FocusedRowHandle = 0;
				Assert.Equal(new[] { "Owner" }, Rows(Pages.Field<GridView>(lPage, "gridViewUsersInGroup"), "UserName"));
			}
		}

		[Fact]
		public void PickingAUserTicksOwnedAddressesAndTickingSavesOwnership()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				var lUsers = Pages.Field<GridLookUpEdit>(lPage, "gridLookUpEditUsers");
				var lView = Pages.Field<GridView>(lPage, "gridViewAddressToUser");
				var lCheck = lView.Columns["Check"];
				lUsers.EditValue = ((List<User>)lUsers.Properties.DataSource).Single(s => s.UserName == "Owner");
				// Each company is followed by its employees, and only ACME is ticked, from the
				// seeded watch item.
				Assert.Equal(new[] { "ACME", "JD", "BETA", "MS" }, Rows(lView, "WatchItemShort"));
				Assert.Equal(new[] { true, false, false, false }, Enumerable.Range(0, 4).Select(s => ((GridItemAddress)lView.GetRow(s)).Check));

				// "smith" matches an employee: its company comes along
				Pages.Field<TextEdit>(lPage, "textEditFilterAssign").EditValue = "smith";
				// "smith" matches Mary Smith's long name. BETA stays at row 0, so MS is row 1 for
				// the click below.
				Assert.Equal(new[] { "BETA", "MS" }, Rows(lView, "WatchItemShort"));
				lView.ClickCell(1, lCheck);
				Pages.Field<TextEdit>(lPage, "textEditFilterAssign").EditValue = "";
				// With the filter cleared, ACME is row 0 again, and clicking it unticks Owner's
				// seeded ownership. Single below then proves that item went away and the MS one
				// was added.
				lView.ClickCell(0, lCheck);
				using (var lContext = lDatabase.Open())
				{
					var lItem = lContext.TaskWatchItems.Single();
					Assert.Equal(TaskWatchType.EmployeeUserIsContent, lItem.WatchType);
					Assert.Equal(lContext.Employees.Single(s => s.EmployeeShort == "MS").EmployeeID, lItem.EmployeeID);
				}

				Pages.Field<BarButtonItem>(lPage, "barButtonItemShowOnlyAssignedAddress").PerformClick();
				// MS is listed without its company, because BETA itself is not ticked.
				Assert.Equal(new[] { "MS" }, Rows(lView, "WatchItemShort"));
			}
		}

		[Fact]
		public void SwitchViewShowsTheUsersAssignedToAnAddress()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				// Owner is left out because it owns ACME. Neither the group nor the inactive
				// member is listed either.
				Assert.Equal(new[] { "Admin", "Free" }, Rows(Pages.Field<GridView>(lPage, "gridViewUnassignedUsers"), "UserName"));
				Pages.Field<BarButtonItem>(lPage, "barButtonItemSwitchViewAssignedUsers").PerformClick();
				Assert.Same(Pages.Field<LayoutControlGroup>(lPage, "layoutControlGroupTabAssignedToAddress"), Pages.Field<TabbedControlGroup>(lPage, "tabbedControlGroupAdminViews").SelectedTabPage);
				var lAddress = Pages.Field<GridLookUpEdit>(lPage, "gridLookUpEditSelectAddressForAssignedUsers");
				// Picking ACME fills the watchlist grid, whose user names are read through each
				// row's User.
				lAddress.EditValue = ((List<GridItemAddress>)lAddress.Properties.DataSource).First(s => s.Short == "ACME");
				Assert.Equal(new[] { "Owner" }, Rows(Pages.Field<GridView>(lPage, "gridViewWatchlistAddresses"), "User.UserName"));
			}
		}
	}
}
