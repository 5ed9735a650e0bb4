/*
 * Exercises the presence monitor page, whose layout view shows one card per user and whose status
 * bar counts licences in use. Open seeds users, licence usages and session logs before the page
 * opens, so each test starts with anna on a desktop, bert checked out on a laptop and carl
 * offline. Changes written later through another context reach the page only through the refresh
 * button. UserNames reads the cards in display order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using Gartetix.GartetixX.AdminTools;
using Gartetix.GartetixX.Data;
using Gartetix.Tests.Helpers;
using Xunit;

namespace Gartetix.Tests
{
	public class PresenceMonitorTests
	{
		/// <summary>Starts the program on users anna (desktop), bert (laptop) online and carl offline, and opens the page.</summary>
		private static AdminControls_PresenceMonitor Open(TestDatabase aDatabase)
		{
			aDatabase.Start();
			using (var lContext = aDatabase.Open())
			{
				// Users are added in reverse order, so the anna, bert order on the cards comes
				// from the page and not from insertion.
				foreach (var lName in new[] { "carl", "bert", "anna" })
					lContext.Users.Add(new User { UserName = lName, FullName = lName, IsActive = true });
				lContext.LicenceUsages.Add(new LicenceUsage { GartetixUserName = "anna", InternalLicenceType = InternalLicenceType.Desktop, ComputerName = "PC-ANNA", LocalIPAddress = "10.0.0.1" });
				lContext.LicenceUsages.Add(new LicenceUsage { GartetixUserName = "bert", InternalLicenceType = InternalLicenceType.MobileCheckout, IsCurrentlyInLaptopMode = true, ComputerName = "NB-BERT" });
				lContext.SaveChanges();
				var lAnna = lContext.Users.Single(s => s.UserName == "anna");
				lContext.LicenceLogs.Add(new LicenceLog { UserID = lAnna.UserID, StartDateTime = new DateTime(2024, 3, 1, 8, 0, 0), EndDateTime = new DateTime(2024, 3, 1, 17, 0, 0) });
				// anna's second session has no end, and its start, the later of her two, is what
				// her card shows as last check-in.
				lContext.LicenceLogs.Add(new LicenceLog { UserID = lAnna.UserID, StartDateTime = new DateTime(2024, 3, 2, 8, 30, 0) });
				lContext.LicenceLogs.Add(new LicenceLog { UserID = lContext.Users.Single(s => s.UserName == "carl").UserID, StartDateTime = new DateTime(2024, 2, 1, 9, 0, 0), EndDateTime = new DateTime(2024, 2, 1, 12, 0, 0) });
				lContext.SaveChanges();
			}
			return Pages.ShowPage<AdminControls_PresenceMonitor>(aDatabase.MainForm, "PresenceMonitor");
		}

		private static string[] UserNames(LayoutView aView) => Enumerable.Range(0, aView.DataRowCount).Select(i => ((User)aView.GetRow(i)).UserName).ToArray();

		[Fact]
		public void CardsShowTheOnlineUsersAndTheStatusBarCountsLicences()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				var lView = Pages.Field<LayoutView>(lPage, "layoutViewPresenceMonitor");
				Assert.Equal(new[] { "anna", "bert" }, UserNames(lView));
				Assert.Equal("PC-ANNA", lView.GetRowCellValue(0, Pages.Field<GridColumn>(lPage, "layoutViewColumnMachineName")));
				Assert.Equal("10.0.0.1", lView.GetRowCellValue(0, Pages.Field<GridColumn>(lPage, "layoutViewColumnIpAddress")));
				Assert.Equal(new DateTime(2024, 3, 2, 8, 30, 0), lView.GetRowCellValue(0, Pages.Field<GridColumn>(lPage, "layoutViewColumnLastCheckIn")));
				Assert.NotNull(lView.GetRowCellValue(1, Pages.Field<GridColumn>(lPage, "layoutViewColumnLicenceImage")));
				// anna's desktop usage counts as online, while bert's laptop check-out is counted
				// separately, so each count is 1.
				Assert.Equal("Currently online: 1", Pages.Field<BarStaticItem>(lPage, "barStaticItemCurrentlyOnline").Caption);
				Assert.Equal("Laptop check-outs: 1", Pages.Field<BarStaticItem>(lPage, "barStaticItemLaptopsActive").Caption);
				// The collab counter stays hidden while no collab usage exists.
				Assert.Equal(BarItemVisibility.Never, Pages.Field<BarCheckItem>(lPage, "barCheckItemCollabUsersOnline").Visibility);
			}
		}

		[Fact]
		public void ShowingOfflineUsersListsOnlineUsersFirst()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				// This click turns the hide option off, so carl's card joins after both online
				// users.
				Pages.Field<BarCheckItem>(lPage, "barCheckItemHideOfflineUsers").PerformClick();
				var lView = Pages.Field<LayoutView>(lPage, "layoutViewPresenceMonitor");
				Assert.Equal(new[] { "anna", "bert", "carl" }, UserNames(lView));
				// The offline user's last check-in is shown with its card.
				Assert.Equal(new DateTime(2024, 2, 1, 9, 0, 0), lView.GetRowCellValue(2, Pages.Field<GridColumn>(lPage, "layoutViewColumnLastCheckIn")));
			}
		}

		[Fact]
		public void RefreshReadsTheDatabaseAgain()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				using (var lContext = lDatabase.Open())
				{
					// This usage is written through a separate context, so the page does not see
					// it until the refresh.
					lContext.LicenceUsages.Add(new LicenceUsage { GartetixUserName = "carl", InternalLicenceType = InternalLicenceType.Collab, IsCollabLicence = true });
					lContext.SaveChanges();
				}
				Pages.Field<BarButtonItem>(lPage, "barButtonItemRefreshLicences").PerformClick();
				Assert.Equal(new[] { "anna", "bert", "carl" }, UserNames(Pages.Field<LayoutView>(lPage, "layoutViewPresenceMonitor")));
				// carl's collab usage brings his card in among the online ones and sets the collab
				// caption.
				Assert.Equal("Collab users: 1", Pages.Field<BarCheckItem>(lPage, "barCheckItemCollabUsersOnline").Caption);
			}
		}

		[Fact]
		public void ClickingTheOnlineIconDisconnectsTheUserOnlyWhenConfirmed()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				var lView = Pages.Field<LayoutView>(lPage, "layoutViewPresenceMonitor");
				var lOnline = Pages.Field<GridColumn>(lPage, "layoutViewColumnOnlineState");
				// Dialogs answers the confirmations in order: Cancel for the first click on bert's
				// icon and OK for the second.
				using (var lDialogs = new Dialogs(DialogResult.Cancel, DialogResult.OK))
				{
					lView.ClickCell(1, lOnline);
					using (var lContext = lDatabase.Open())
						Assert.Equal(2, lContext.LicenceUsages.Count());
					lView.ClickCell(1, lOnline);
					// Both queued answers were used.
					Assert.Equal(0, lDialogs.Unanswered);
				}
				using (var lContext = lDatabase.Open())
					Assert.Empty(lContext.LicenceUsages.Where(s => s.GartetixUserName == "bert"));
				Assert.Equal(new[] { "anna" }, UserNames(lView));
			}
		}
	}
}
