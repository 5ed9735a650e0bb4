/*
 * Tests the laptop check-out admin page, where each card in the layout view is one check-out. Open
 * seeds locks for two users plus a DoLocking right held through a group, logs in as the given user
 * and shows the page through the main window's navigation. Anna's three locks share one Guid and
 * form one card, while bert's single lock is a second card. Tests click cells and bar items,
 * answer prompts through Dialogs, and check both the cards and the database read again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Gartetix.GartetixX.AdminTools;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Message;
using Gartetix.Tests.Helpers;
using Xunit;

namespace Gartetix.Tests
{
	public class LaptopLocksTests
	{
		/// <summary>
		/// Anna's project lock and two folder locks all carry this Guid, so they count as one
		/// check-out.
		/// </summary>
		private static readonly Guid _annasCheckOut = Guid.NewGuid();
		/// <summary>
		/// The fixed lock date also appears in the card caption.
		/// </summary>
		private static readonly DateTime _lockDate = new DateTime(2024, 3, 5, 9, 0, 0);

		/// <summary>
		/// Starts the program as aUserName on two check-outs: anna's locks project P1, its folder F1 and folder F2 of P2;
		/// bert's locks collection R1. Admin holds DoLocking through the group Admins.
		/// </summary>
		private static AdminControls_LaptopLocks Open(TestDatabase aDatabase, string aUserName = "Admin")
		{
			aDatabase.Start();
			using (var lContext = aDatabase.Open())
			{
				var lAnna = new User { UserName = "anna", FullName = "Anna", IsActive = true };
				var lBert = new User { UserName = "bert", FullName = "Bert", IsActive = true };
				var lP1 = new Project { ProjectNumber = 1, ProjectShort = "P1" };
				var lP2 = new Project { ProjectNumber = 2, ProjectShort = "P2" };
				var lF1 = new Folder { Project = lP1, FolderShort = "F1" };
				var lF2 = new Folder { Project = lP2, FolderShort = "F2" };
				var lR1 = new ReportCollection { Folder = lF2, CollectionShort = "R1" };
				// Adding R1 also adds F2 and P2, and adding F1 also adds P1, through their
				// navigation properties.
				lContext.Users.AddRange(new[] { lAnna, lBert });
				lContext.ReportCollections.Add(lR1);
				lContext.Folders.Add(lF1);
				// This save assigns the IDs that the lock rows below reference by number.
				lContext.SaveChanges();
				lContext.ProjectLocks.Add(new ProjectLock { Guid = _annasCheckOut, LockID = lP1.ProjectID, UserID = lAnna.UserID, LockDate = _lockDate, PCName = "NB-ANNA" });
				lContext.FolderLocks.Add(new FolderLock { Guid = _annasCheckOut, LockID = lF1.FolderID, UserID = lAnna.UserID, LockDate = _lockDate, PCName = "NB-ANNA" });
				// F2 belongs to project P2, not P1, yet it joins anna's check-out through the
				// shared Guid.
				lContext.FolderLocks.Add(new FolderLock { Guid = _annasCheckOut, LockID = lF2.FolderID, UserID = lAnna.UserID, LockDate = _lockDate, PCName = "NB-ANNA" });
				// A new Guid makes bert's collection lock a check-out of its own.
				lContext.ReportCollectionLocks.Add(new ReportCollectionLock { Guid = Guid.NewGuid(), LockID = lR1.ReportCollectionID, UserID = lBert.UserID, LockDate = _lockDate, PCName = "NB-BERT" });
				// This usage row marks anna as in laptop mode; removing her check-out must clear
				// it.
				lContext.LicenceUsages.Add(new LicenceUsage { GartetixUserName = "anna", InternalLicenceType = InternalLicenceType.MobileCheckout, IsCurrentlyInLaptopMode = true });
				// The right is granted to a group Admin is in.
				var lAdmins = new User { UserName = "Admins", IsGroup = true, IsActive = true };
				// The Admin user is not added here. Single requires exactly one Admin user to
				// exist already in the fresh database.
				lAdmins.UsersInThisGroup.Add(lContext.Users.Single(s => s.UserName == "Admin"));
				lContext.Users.Add(lAdmins);
				// The save gives lAdmins its UserID before the right row refers to it.
				lContext.SaveChanges();
				lContext.UserCentralRights.Add(new UserCentralRight { UserID = lAdmins.UserID, CentralRight = CentralRight.DoLocking });
				lContext.SaveChanges();
				// The logged-in user decides which check-outs the page shows.
				RightsManager.Login(lContext, aUserName);
			}
			// "LaptopAndMobile" is a resource key. ShowPage looks up its caption and shows the
			// navigation page with that caption.
			return Pages.ShowPage<AdminControls_LaptopLocks>(aDatabase.MainForm, "LaptopAndMobile");
		}

		private static LayoutView Cards(AdminControls_LaptopLocks aPage) => Pages.Field<LayoutView>(aPage, "layoutViewLaptopCheckOuts");

		private static LaptopLockModel Card(AdminControls_LaptopLocks aPage, int aRowHandle) => (LaptopLockModel)Cards(aPage).GetRow(aRowHandle);

		[Fact]
		public void CardsShowEveryCheckOutToAnAdminWithDoLocking()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				Assert.Equal(2, Cards(lPage).DataRowCount);
				Assert.Equal($"Laptop check-out: anna - {_lockDate.ToShortDateString()}", Cards(lPage).GetCardCaption(0));
				Assert.Equal("NB-ANNA", Card(lPage, 0).CheckOutOnDevice);
				// Anna's card lists P1 and F2 but not F1, which is a folder of P1.
				Assert.Equal("P1" + Environment.NewLine + "F2", Card(lPage, 0).CheckOutDataAsString);
				Assert.Equal("R1", Card(lPage, 1).CheckOutDataAsString);
				Assert.Equal("Current check-outs: 2", Pages.Field<BarStaticItem>(lPage, "barStaticItemCheckOutCount").Caption);
				Assert.Equal(LayoutVisibility.Always, Pages.Field<LayoutControlItem>(lPage, "layoutControlItemUsersMobile").Visibility);
				// Embedded elsewhere without full mode, the page shows the cards alone, mobile mode active or not.
				using (var lEmbedded = new AdminControls_LaptopLocks())
				{
					Assert.Equal(2, Cards(lEmbedded).DataRowCount);
					Assert.Equal(LayoutVisibility.Never, Pages.Field<LayoutControlItem>(lEmbedded, "layoutControlItemUsersMobile").Visibility);
					Assert.Equal(LayoutVisibility.Never, Pages.Field<SplitterItem>(lEmbedded, "splitterItemLocksUsers").Visibility);
				}
			}
		}

		[Fact]
		public void AUserWithoutDoLockingSeesOnlyTheirOwnCheckOuts()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase, "bert");
				// Bert is not in Admins, so he lacks DoLocking and sees only his own card.
				Assert.Equal(1, Cards(lPage).DataRowCount);
				Assert.Equal("bert", Card(lPage, 0).CheckOutBy);
			}
		}

		[Fact]
		public void RefreshCollapseAllAndExpandAll()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				using (var lContext = lDatabase.Open())
				{
					// This lock is added after the page has loaded, and it shows up only after
					// Refresh. Its new Guid makes it a third card.
					lContext.ProjectLocks.Add(new ProjectLock { Guid = Guid.NewGuid(), LockID = lContext.Projects.Single(s => s.ProjectShort == "P2").ProjectID, UserID = lContext.Users.Single(s => s.UserName == "bert").UserID, LockDate = _lockDate });
					lContext.SaveChanges();
				}
				Pages.Field<BarButtonItem>(lPage, "barButtonItemRefresh").PerformClick();
				Assert.Equal(3, Cards(lPage).DataRowCount);
				Pages.Field<BarButtonItem>(lPage, "barButtonItemCollapseAll").PerformClick();
				Assert.All(Enumerable.Range(0, 3), i => Assert.True(Cards(lPage).GetCardCollapsed(i)));
				Pages.Field<BarButtonItem>(lPage, "barButtonItemExpandAll").PerformClick();
				Assert.All(Enumerable.Range(0, 3), i => Assert.False(Cards(lPage).GetCardCollapsed(i)));
			}
		}

		[Fact]
		public void RemoveDeletesTheCheckOutsLocksWhenConfirmed()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				var lRemove = Pages.Field<GridColumn>(lPage, "layoutViewColumnRemoveLocks");
				// The first prompt is answered No and the second Yes.
				using (var lDialogs = new Dialogs(DialogResult.No, DialogResult.Yes))
				{
					Cards(lPage).ClickCell(0, lRemove);
					using (var lContext = lDatabase.Open())
						Assert.Equal(2, lContext.FolderLocks.Count());
					Cards(lPage).ClickCell(0, lRemove);
					Assert.Equal(0, lDialogs.Unanswered);
				}
				using (var lContext = lDatabase.Open())
				{
					// All of anna's locks are gone, bert's collection lock stays, her laptop mode
					// is cleared, and the deletion is logged under AdminTools.
					Assert.Empty(lContext.ProjectLocks);
					Assert.Empty(lContext.FolderLocks);
					Assert.Single(lContext.ReportCollectionLocks);
					Assert.False(lContext.LicenceUsages.Single().IsCurrentlyInLaptopMode);
					Assert.Equal("AdminTools", lContext.WorkLogs.Single(s => s.Method == "Delete").Module);
				}
				Assert.Contains(Application.OpenForms.OfType<MessageNotify>(), s => s.Text == "The check-out was removed.");
				// With anna's card removed, bert's card moves to row handle 0.
				Assert.Equal("bert", Card(lPage, 0).CheckOutBy);
				Assert.Equal(1, Cards(lPage).DataRowCount);
			}
		}

		[Fact]
		public void MobileModeChecksSaveTheSettingsOnlyWhenConfirmed()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				Func<string, string> lSetting = aName =>
				{
					using (var lContext = lDatabase.Open())
						return lContext.Settings.Single(s => s.SettingGroup == "OfflineMode" && s.SettingName == aName).Value;
				};
				// Mobile mode is active at the start, though the test does not seed that setting.
				Assert.Equal("True", lSetting("OfflineModeActive"));
				using (var lDialogs = new Dialogs(DialogResult.Yes, DialogResult.No))
				{
					// Yes saves OfflineModeDefault as False. No leaves OfflineModeActive at True
					// and sets its check item back to checked.
					Pages.Field<BarCheckItem>(lPage, "barCheckItemOfflineModeDefaultSetting").PerformClick();
					Pages.Field<BarCheckItem>(lPage, "barCheckItemOfflineModeActive").PerformClick();
					Assert.Equal(0, lDialogs.Unanswered);
				}
				Assert.Equal("False", lSetting("OfflineModeDefault"));
				Assert.Equal("True", lSetting("OfflineModeActive"));
				Assert.True(Pages.Field<BarCheckItem>(lPage, "barCheckItemOfflineModeActive").Checked);
			}
		}

		[Fact]
		public void TheUsersMobileModeCheckSavesTheUser()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				var lView = Pages.Field<GridView>(lPage, "gridViewMobileMode");
				var lColumn = Pages.Field<GridColumn>(lPage, "gridColumnUserOfflineMode");
				Func<bool?> lAnnas = () =>
				{
					using (var lContext = lDatabase.Open())
						return lContext.Users.Single(s => s.UserName == "anna").OfflineModeAvailable;
				};
				// One click on anna's row stores false, and two more store null, so the check has
				// a third, empty state.
				lView.ClickCell(0, lColumn);
				Assert.False(lAnnas());
				lView.ClickCell(0, lColumn);
				lView.ClickCell(0, lColumn);
				Assert.Null(lAnnas());
			}
		}
	}
}
