/*
 * Drives the database-management admin page against a fresh test database: showing the SQL CE
 * folder and version, switching to MS SQL, testing connections, confirming a new folder or
 * connection, discarding edits, first-time setup and cleanup. Open starts the program and shows
 * the page on the form that Start returns. WriteDbIni puts an MS SQL connection string, encrypted
 * with the program's pass phrase, into pmxdb.ini in the test folder, so every MS SQL test meets a
 * server that cannot be reached. After each action the test checks the dialog texts, ini values,
 * backup files and work-log rows directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Gartetix.GartetixX.AdminTools;
using Gartetix.GartetixX.Crypto;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Message;
using Gartetix.GartetixX.Tools;
using Gartetix.Tests.Helpers;
using Xunit;
using static Gartetix.Tests.Helpers.Pages;

namespace Gartetix.Tests
{
	public class DatabaseManagementTests
	{
		private static AdminControls_DatabaseManagement Open(TestDatabase aDatabase)
		{
			return ShowPage<AdminControls_DatabaseManagement>(aDatabase.Start(), "DatabaseManagement");
		}

		/// <summary>An MS SQL connection whose server (over named pipes, which Mono refuses) fails at once.</summary>
		private static void WriteDbIni(TestDatabase aDatabase) => File.WriteAllText(Path.Combine(aDatabase.Folder, "pmxdb.ini"),
			StringCipher.Encrypt("Provider = SQLOLEDB; Server = np:gxserver; Database = gx; User ID = gxuser; Password = secret; MultipleActiveResultSets = true;", CryptoTools.GetConnectionStringPassPhrase()));

		private static void Click(object aPage, string aItem) => Field<BarItem>(aPage, aItem).PerformClick();

		[Fact]
		public void ShowsTheSqlCeFolderVersionAndMigration()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				Assert.Equal(lDatabase.Folder, Field<TextEdit>(lPage, "textEditSqlCeDatabasePath").EditValue);
				// EndsWith leaves the caption's leading text free but requires it to finish with
				// the version of the assembly that holds Entities.
				Assert.EndsWith(typeof(Entities).Assembly.GetName().Version.ToString(), Field<BarStaticItem>(lPage, "barStaticItemDatabaseVersion").Caption);
				Assert.DoesNotContain("not recognized", Field<BarStaticItem>(lPage, "barStaticItemDatabaseMigration").Caption);
			}
		}

		[Fact]
		public void ChangingToMsSqlShowsTheDecryptedConnectionAndCopiesItsPassword()
		{
			using (var lDatabase = new TestDatabase())
			{
				WriteDbIni(lDatabase);
				var lPage = Open(lDatabase);
				// The click is expected to end in the toast below rather than open a folder.
				Click(lPage, "barButtonItemSqlCeOpenDBFolder");
				Assert.Contains(Application.OpenForms.OfType<MessageNotify>(), s => s.Text == "The folder could not be opened.");
				using (new Dialogs(DialogResult.Yes))
					Click(lPage, "barButtonItemMsSql");
				// The tuple must hold server, database, user and password exactly as in the string
				// WriteDbIni encrypted, including the np: prefix.
				Assert.Equal(Tuple.Create("np:gxserver", "gx", "gxuser", "secret"), lPage.GetCurrentConnectionInfo);
				Assert.False(Field<TextEdit>(lPage, "textEditMsSqlServer").Properties.ReadOnly);
				Field<SimpleButton>(lPage, "simpleButtonCopyPass").PerformClick();
				Assert.Equal("secret", Clipboard.GetText());
			}
		}

		[Fact]
		public void TestConnectionOpensTheSdfAndReportsAMissingServer()
		{
			using (var lDatabase = new TestDatabase())
			{
				WriteDbIni(lDatabase);
				var lPage = Open(lDatabase);
				// With SQL CE active, the test connection opens the .sdf file and shows a single
				// dialog, answered OK.
				using (var lDialogs = new Dialogs(DialogResult.OK))
				{
					Click(lPage, "barButtonItemTestDbConnection");
					Assert.Equal("The database connection works.", lDialogs.Texts.Single());
				}
				// Yes switches to MS SQL and OK closes the failure message; Last picks that
				// message from all texts recorded in the scope.
				using (var lDialogs = new Dialogs(DialogResult.Yes, DialogResult.OK))
				{
					Click(lPage, "barButtonItemMsSql");
					Click(lPage, "barButtonItemTestDbConnection");
					Assert.Equal("The database connection does not work.", lDialogs.Texts.Last());
				}
			}
		}

		[Fact]
		public void AcceptingAPathEnteredByHandWritesTheIniAndAWorkLog()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				var lNewFolder = Path.Combine(lDatabase.Folder, "moved");
				Directory.CreateDirectory(lNewFolder);
				// A copy of the .sdf file makes the new folder a usable database location.
				File.Copy(lDatabase.DatabaseFile, Path.Combine(lNewFolder, CurrentState.SdfFileName));
				using (new Dialogs(DialogResult.Yes))
					Click(lPage, "barButtonItemSqlCeEnterPathManually");
				// The path is typed with a trailing separator, but the ini and the editor are
				// expected to hold it without one: "<folder>/moved/" is stored as
				// "<folder>/moved".
				Field<TextEdit>(lPage, "textEditSqlCeDatabasePath").Text = lNewFolder + Path.DirectorySeparatorChar;
				// Without the main ini nothing can be saved, and the page says so.
				var lIni = File.ReadAllText(lDatabase.IniFile);
				File.Delete(lDatabase.IniFile);
				// Three answers are given, and the last text shown must be the localized error
				// saying the ini file was not found.
				using (var lDialogs = new Dialogs(DialogResult.Yes, DialogResult.OK, DialogResult.Cancel))
				{
					Click(lPage, "barButtonItemConfirm");
					Assert.Equal(ProLocalization.resManError.GetString("Error_CouldNotSaveDbConnectionIniNotFound"), lDialogs.Texts.Last());
				}
				// The ini file is restored so that the second confirm can save.
				File.WriteAllText(lDatabase.IniFile, lIni);
				using (new Dialogs(DialogResult.Yes, DialogResult.OK))
					Click(lPage, "barButtonItemConfirm");
				// On success the new folder goes under Pfad/ProjektspfadDefault and ODBC/Datenbank
				// becomes "2", the same value first-time SQL CE setup writes. An MS SQL save
				// writes "3" instead.
				Assert.Equal(lNewFolder, IniTools.INIRead("Pfad", "ProjektspfadDefault", "", lDatabase.IniFile));
				Assert.Equal("2", IniTools.INIRead("ODBC", "Datenbank", "", lDatabase.IniFile));
				// Only one gartetix60_*.bak backup may exist after both confirms.
				Assert.Single(Directory.GetFiles(lDatabase.Folder, "gartetix60_*.bak"));
				Assert.Equal(lNewFolder, Field<TextEdit>(lPage, "textEditSqlCeDatabasePath").EditValue);
				// A new context reads the work log, and exactly one row starting with "New
				// Database connection" must exist.
				using (var lContext = lDatabase.Open())
					Assert.Single(lContext.WorkLogs.Where(s => s.Message.StartsWith("New Database connection")));
			}
		}

		[Fact]
		public void AcceptingAnMsSqlConnectionWritesItEncrypted()
		{
			using (var lDatabase = new TestDatabase())
			{
				WriteDbIni(lDatabase);
				var lPage = Open(lDatabase);
				using (new Dialogs(DialogResult.Yes))
					Click(lPage, "barButtonItemMsSql");
				// The password holds ';' and '=', the separators of connection-string syntax. It
				// must read back unchanged from the encrypted ini, so the stored string has to
				// keep it as one value.
				Field<TextEdit>(lPage, "textEditMsSqlDatabase").Text = "gx2";
				Field<TextEdit>(lPage, "textEditMsSqlPassword").Text = "se;cret=1";
				// save, save although the server does not answer, the notice; the work log can't reach the server either
				using (var lDialogs = new Dialogs(DialogResult.Yes, DialogResult.Yes, DialogResult.OK, DialogResult.Cancel))
				{
					Click(lPage, "barButtonItemConfirm");
					Assert.Equal("The work log could not be written.", lDialogs.Texts.Last());
				}
				// After the save, ODBC/Datenbank is "3" and the stored connection string carries
				// the new database and password. One pmxdb_*.bak backup is expected.
				Assert.Equal("3", IniTools.INIRead("ODBC", "Datenbank", "", lDatabase.IniFile));
				Assert.Equal("gx2", DataStore.GetMsSqlDatabaseName(DataStore.ReadMsSqlConnectionString()));
				Assert.Equal("se;cret=1", DataStore.GetMsSqlPassword(DataStore.ReadMsSqlConnectionString()));
				Assert.Single(Directory.GetFiles(lDatabase.Folder, "pmxdb_*.bak"));
				Assert.Equal("gx2", lPage.GetCurrentConnectionInfo.Item2);
			}
		}

		[Fact]
		public void DiscardShowsTheStoredPathAgain()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				using (new Dialogs(DialogResult.Yes))
					Click(lPage, "barButtonItemSqlCeEnterPathManually");
				// An unusable path is typed and then discarded with Yes. The editor must show the
				// stored folder again and become read-only.
				Field<TextEdit>(lPage, "textEditSqlCeDatabasePath").Text = "/nowhere";
				using (new Dialogs(DialogResult.Yes))
					Click(lPage, "barButtonItemCancel");
				Assert.Equal(lDatabase.Folder, Field<TextEdit>(lPage, "textEditSqlCeDatabasePath").EditValue);
				Assert.True(Field<TextEdit>(lPage, "textEditSqlCeDatabasePath").Properties.ReadOnly);
			}
		}

		[Fact]
		public void FirstTimeSetupStoresTheChosenSqlCeFolder()
		{
			using (var lDatabase = new TestDatabase(""))
			{
				AdminControls_DatabaseManagement lPage;
				// Start answers one dialog with OK and is expected to leave the
				// database-management page current, which the cast requires.
				using (new Dialogs(DialogResult.OK))
					lPage = (AdminControls_DatabaseManagement)lDatabase.Start().CurrentPage;
				Click(lPage, "barButtonItemSqlCe");
				Field<TextEdit>(lPage, "textEditSqlCeDatabasePath").Text = lDatabase.Folder;
				// The first two questions get Yes; the last dialog asks whether to restart and
				// gets No.
				using (var lDialogs = new Dialogs(DialogResult.Yes, DialogResult.Yes, DialogResult.No))
				{
					Click(lPage, "barButtonItemConfirm");
					Assert.Equal("The database connection is set up. Restart the program now to use it?", lDialogs.Texts.Last());
				}
				Assert.Equal("2", IniTools.INIRead("ODBC", "Datenbank", "", lDatabase.IniFile));
				Assert.Equal(lDatabase.Folder, IniTools.INIRead("Pfad", "ProjektspfadDefault", "", lDatabase.IniFile));
			}
		}

		[Fact]
		public void CleanUpRemovesOrphansAndDeletedRows()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				using (var lContext = lDatabase.Open())
				{
					// The rows to remove are a deleted project with its folder; under a kept
					// project, a deleted folder with a report collection, its setting, a report
					// and a parent and child report item; and a deleted company with an employee.
					// Only the kept project and its kept folder should survive.
					var lDeleted = new Project { ProjectShort = "old", IsDeleted = true };
					lDeleted.Folders.Add(new Folder { FolderShort = "orphan" });
					var lKept = new Project { ProjectShort = "kept" };
					var lDeletedFolder = new Folder { FolderShort = "gone", IsDeleted = true };
					var lOrphan = new ReportCollection { CollectionShort = "orphan", ReportCollectionSetting = new ReportCollectionSetting() };
					var lParent = new ReportItem { Report = new Report { ReportCollection = lOrphan } };
					// Adding the child item adds every new entity it reaches through its
					// references (report, collection, parent), as EF's Add does for a graph. The
					// collection is also tied to the deleted folder below.
					lContext.ReportItems.Add(new ReportItem { Report = lParent.Report, ParentReportItem = lParent, Root = lParent });
					lDeletedFolder.ReportCollections.Add(lOrphan);
					lKept.Folders.Add(lDeletedFolder);
					lKept.Folders.Add(new Folder { FolderShort = "kept" });
					lContext.Projects.Add(lDeleted);
					lContext.Projects.Add(lKept);
					var lDeletedCompany = new Company { CompanyShort = "old", IsDeleted = true };
					lDeletedCompany.Employees.Add(new Employee { EmployeeShort = "orphan" });
					lContext.Companies.Add(lDeletedCompany);
					lContext.SaveChanges();
				}
				// Two OKs and a Yes answer the cleanup's dialogs in order.
				using (new Dialogs(DialogResult.OK, DialogResult.OK, DialogResult.Yes))
					Click(lPage, "barButtonItemCleanDatabase");
				Assert.Contains(Application.OpenForms.OfType<MessageNotify>(), s => s.Text == "The database was cleaned up.");
				using (var lContext = lDatabase.Open())
				{
					// Everything that hangs only from deleted rows must be gone, down to the
					// report items, and the cleanup must leave exactly one work-log row.
					Assert.Equal("kept", lContext.Projects.Single().ProjectShort);
					Assert.Equal("kept", lContext.Folders.Single().FolderShort);
					Assert.Empty(lContext.ReportCollections);
					Assert.Empty(lContext.ReportCollectionSettings);
					Assert.Empty(lContext.Reports);
					Assert.Empty(lContext.ReportItems);
					Assert.Empty(lContext.Companies);
					Assert.Empty(lContext.Employees);
					Assert.Single(lContext.WorkLogs.Where(s => s.Message.StartsWith("Clean Database")));
				}
			}
		}
	}
}
