/*
 * Runs the support dialog end to end against a fresh database for each test. Open starts the
 * program through TestDatabase, seeds project 1 and anything the test adds, then clicks the
 * ribbon's support button and finds the dialog among the open forms. Tests reach the dialog's
 * private controls by field name through Pages.Field and press its buttons. Each modal message is
 * answered by a Dialogs helper in queue order, so the queued answers must match the prompts the
 * buttons raise, in count and order. Results are checked by reading the database again through a
 * new context.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Gartetix.GartetixX.AdminTools;
using Gartetix.GartetixX.Crypto;
using Gartetix.GartetixX.Data;
using Gartetix.Tests.Helpers;
using Xunit;
using static Gartetix.Tests.Helpers.Pages;

namespace Gartetix.Tests
{
	public class GartetixSupportDialogTests
	{
		/// <summary>
		/// RTF in Times New Roman at 20 pt (\fs counts half-points, so 40 is 20 pt), coloured red
		/// by entry 1 of the colour table; item I1 holds it as both content and free text, so the
		/// reset buttons have something to change.
		/// </summary>
		private const string RedTimes20 = @"{\rtf1\ansi{\fonttbl{\f0 Times New Roman;}}{\colortbl;\red255\green0\blue0;}\f0\fs40\cf1 Hello}";

		/// <summary>
		/// The button is found by its private field name; if the name is wrong, Field throws a
		/// NullReferenceException rather than failing an assertion.
		/// </summary>
		private static void Click(GartetixSupportDialog aDialog, string aButton) => Field<SimpleButton>(aDialog, aButton).PerformClick();

		/// <summary>
		/// Starts the program on a database with project 1 (folder F1: collection C1 in Courier New 12 with report R1 and
		/// its red Times New Roman item I1; folder F2: collection C2 in Arial 10), runs aSeed, and opens the support
		/// dialog from the main window's ribbon, on the support tab unless aSupportTab is false.
		/// </summary>
		private static GartetixSupportDialog Open(TestDatabase aDatabase, Action<Entities> aSeed = null, bool aSupportTab = true)
		{
			// The program is started before seeding, and the seed is written through the same
			// CurrentState entities that TestDatabase.Open hands out.
			aDatabase.Start();
			using (var lContext = aDatabase.Open())
			{
				var lProject = new Project { ProjectNumber = 1, ProjectShort = "P1" };
				var lF1 = new Folder { FolderShort = "F1", Project = lProject };
				var lC1 = new ReportCollection { CollectionShort = "C1", Folder = lF1, ReportCollectionSetting = new ReportCollectionSetting { Font_TextAndHeader_FontName = "Courier New", Font_TextAndHeader_Size = 12 } };
				var lReport = new Report { ReportCode = "R1", ReportCollection = lC1 };
				// Adding only the item also adds report R1, collection C1, folder F1 and project
				// 1, which it reaches through its navigation properties.
				lContext.ReportItems.Add(new ReportItem { ReportItemCode = "I1", Report = lReport, ReportItemContentRTF = RedTimes20, ReportItemFreeTextRTF = RedTimes20 });
				// C2's folder F2 shares lProject, so both folders end up under project 1.
				lContext.ReportCollections.Add(new ReportCollection { CollectionShort = "C2", Folder = new Folder { FolderShort = "F2", Project = lProject }, ReportCollectionSetting = new ReportCollectionSetting { Font_TextAndHeader_FontName = "Arial", Font_TextAndHeader_Size = 10 } });
				// Saving before aSeed matters because the seeds query rows such as s.Folders.First
				// or s.Projects.Single, and those queries go to the database, which would not yet
				// hold unsaved added entities.
				lContext.SaveChanges();
				aSeed?.Invoke(lContext);
				lContext.SaveChanges();
			}
			Field<BarButtonItem>(aDatabase.MainForm, "_barButtonItemSupport").PerformClick();
			// Single throws if the button opened no dialog or left a second one open.
			var lDialog = Application.OpenForms.OfType<GartetixSupportDialog>().Single();
			if (aSupportTab)
				Field<TabbedControlGroup>(lDialog, "tabbedControlGroupSupport").SelectedTabPage = Field<LayoutControlGroup>(lDialog, "layoutControlGroupSupportTab");
			return lDialog;
		}

		/// <summary>
		/// EditValue is set to the row object itself, the first row of the lookup's data source
		/// that matches aRow; First throws if no row matches.
		/// </summary>
		private static void Pick(GridLookUpEdit aLookUp, Func<object, bool> aRow) => aLookUp.EditValue = ((System.Collections.IEnumerable)aLookUp.Properties.DataSource).Cast<object>().First(aRow);

		/// <summary>
		/// The match is on a prefix, so any text the program appends after aMessage does not
		/// matter.
		/// </summary>
		private static bool WorkLogged(TestDatabase aDatabase, string aMessage)
		{
			using (var lContext = aDatabase.Open())
				return lContext.WorkLogs.Any(s => s.Message.StartsWith(aMessage));
		}

		[Fact]
		public void TheGateRefusesAWrongPassword()
		{
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase, null, false))
			{
				var lTabs = Field<TabbedControlGroup>(lDialog, "tabbedControlGroupSupport");
				var lPassword = Field<TextEdit>(lDialog, "textEditSupportPassword");
				// With aSupportTab false, Open leaves the dialog on the restricted tab.
				Assert.Same(Field<LayoutControlGroup>(lDialog, "layoutControlGroupRestrictedTab"), lTabs.SelectedTabPage);
				lPassword.Text = "support";
				// OnKeyDown is protected, so it is invoked through reflection to act as an Enter
				// key press in the password box.
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPassword, new object[] { new KeyEventArgs(Keys.Enter) });
				// After the wrong password the restricted tab is still selected.
				Assert.Same(Field<LayoutControlGroup>(lDialog, "layoutControlGroupRestrictedTab"), lTabs.SelectedTabPage);
				Assert.False(CryptoTools.IsSupportPassword(""));
			}
		}

		[Fact]
		public void ResetColourAndFontChangeTheChosenItemsRtf()
		{
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase))
			{
				// The lookups are picked in order from folder down to item, as a user would pick
				// them.
				Pick(Field<GridLookUpEdit>(lDialog, "gridLookUpEditFolder"), s => ((Folder)s).FolderShort == "F1");
				Pick(Field<GridLookUpEdit>(lDialog, "gridLookUpEditCollection"), s => ((ReportCollection)s).CollectionShort == "C1");
				Pick(Field<GridLookUpEdit>(lDialog, "gridLookUpEditReport"), s => ((Report)s).ReportCode == "R1");
				Pick(Field<GridLookUpEdit>(lDialog, "gridLookUpEditItem"), s => ((ReportItem)s).ReportItemCode == "I1");
				Click(lDialog, "simpleButtonResetTextForeColor");
				using (var lContext = lDatabase.Open())
					Assert.Contains(@"\fcharset0 Times New Roman;", lContext.ReportItems.Single().ReportItemContentRTF);
				Click(lDialog, "simpleButtonResetTextFontAndSize");
				using (var lContext = lDatabase.Open())
				{
					var lItem = lContext.ReportItems.Single();
					// After both resets, colour table entry \red255 is gone and the font is C1's
					// Courier New.
					Assert.DoesNotContain(@"\red255", lItem.ReportItemContentRTF);
					Assert.Contains(@"\fcharset0 Courier New;}}", lItem.ReportItemContentRTF);
					// C1's size 12 becomes \fs24 in half-points, in the content and in the free
					// text alike.
					Assert.Contains(@"\fs24", lItem.ReportItemContentRTF);
					Assert.Contains(@"\fs24", lItem.ReportItemFreeTextRTF);
				}
			}
		}

		[Fact]
		public void SetHyphenFactorForAFontInAFolderAndToggleXlsxHyphenation()
		{
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase, s => s.ReportCollections.Add(new ReportCollection { CollectionShort = "C3", FolderID = s.Folders.First(f => f.FolderShort == "F1").FolderID, ReportCollectionSetting = new ReportCollectionSetting { Font_TextAndHeader_FontName = "Arial" } })))
			using (var lDialogs = new Dialogs(DialogResult.Yes))
			{
				Pick(Field<GridLookUpEdit>(lDialog, "gridLookUpEditFolder"), s => ((Folder)s).FolderShort == "F1");
				// The font name is typed in capitals and still matches C3's "Arial"; the logged
				// message below shows it lower-cased as "arial".
				Field<TextEdit>(lDialog, "textEditHypenFactorFontName").EditValue = "ARIAL";
				Field<SpinEdit>(lDialog, "spinEditHyphenFactor").EditValue = 5;
				Click(lDialog, "simpleButtonSetHyphenFactor");
				using (var lContext = lDatabase.Open())
					Assert.Equal(new[] { "C1:0", "C2:0", "C3:5" }, lContext.ReportCollectionSettings.Include("ReportCollection").OrderBy(s => s.ReportCollection.CollectionShort).ToList().Select(s => $"{s.ReportCollection.CollectionShort}:{s.HyphenationFactor}"));
				Assert.True(WorkLogged(lDatabase, "SupportTool: SetHyphenFactor [HyphenFactor: 5 - for FontName: arial - for Folder: F1]"));

				// The check button flips the static CurrentState.Debug_AlwaysHyphenateXlsx flag.
				// The second click sets it back to false, so the flag ends as it began.
				Field<CheckButton>(lDialog, "checkButtonToggleHyphenationXlsx").PerformClick();
				Assert.True(CurrentState.Debug_AlwaysHyphenateXlsx);
				Field<CheckButton>(lDialog, "checkButtonToggleHyphenationXlsx").PerformClick();
				Assert.False(CurrentState.Debug_AlwaysHyphenateXlsx);
			}
		}

		[Fact]
		public void TheAppLaunchDateIsShownAndSavedEncrypted()
		{
			var lFirst = new DateTime(2020, 1, 2);
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase, s => s.Settings.Add(new Setting { SettingCategory = "Security", SettingGroup = "General", SettingName = "LaunchValue", AdminSetting = true, CreationDate = DateTime.Now, Value = StringCipher.Encrypt(lFirst.ToShortDateString(), CryptoTools.GetAppStartDatePassPhrase()) })))
			{
				var lDate = Field<DateEdit>(lDialog, "dateEditAppLaunchDate");
				// The dialog shows the decrypted date.
				Assert.Equal(lFirst, lDate.DateTime);
				// Setting the date writes it with no button press. Both sides of the check use
				// ToShortDateString, so the culture's date format cancels out.
				lDate.DateTime = new DateTime(2021, 3, 4);
				using (var lContext = lDatabase.Open())
					Assert.Equal(new DateTime(2021, 3, 4).ToShortDateString(), StringCipher.Decrypt(lContext.Settings.Single(s => s.SettingName == "LaunchValue").Value, CryptoTools.GetAppStartDatePassPhrase()));
			}
		}

		[Fact]
		public void RemoveUpgradeKeyDeletesItsRowsAndCheckKeysFindsMilestoneOne()
		{
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase, s =>
			{
				// "Fix" is seeded twice, so the remove button has to delete every row with that
				// key, not only one.
				foreach (var lKey in new[] { "milestone_1", "Fix", "Fix" })
					s.TableUpgrades.Add(new TableUpgrade { TableUpgradeKey = lKey, EntityAndKey = lKey, CreationDate = DateTime.Now });
			}))
			using (var lDialogs = new Dialogs(DialogResult.Yes, DialogResult.OK, DialogResult.No))
			{
				Pick(Field<GridLookUpEdit>(lDialog, "gridLookUpEditUpgradeKey"), s => (string)s == "Fix");
				// The lookup's inner ComboBox shows the picked key's text.
				Assert.Equal("Fix", Field<GridLookUpEdit>(lDialog, "gridLookUpEditUpgradeKey").Controls.OfType<ComboBox>().Single().Text);
				Click(lDialog, "simpleButtonRemoveUpgradeKey");
				using (var lContext = lDatabase.Open())
					Assert.Equal(new[] { "milestone_1" }, lContext.TableUpgrades.Select(s => s.TableUpgradeKey).ToList());
				Assert.True(WorkLogged(lDatabase, "SupportTool: RemoveUpgradeKey: Fix"));

				Click(lDialog, "simpleButtonCheckKeys");
				// Texts[1] is the text of the second dialog answered. Unanswered being 0 shows
				// that all three queued answers were used.
				Assert.Equal("Milestone one was found.", lDialogs.Texts[1]);
				Assert.Equal(0, lDialogs.Unanswered);
			}
		}

		[Fact]
		public void OutstandingFixesRepairEachProjectOnce()
		{
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase, s =>
			{
				// Folder F2 is marked deleted while its collection C2 is not, and C3 is added to
				// F1 without a ReportCollectionSetting.
				s.Folders.First(f => f.FolderShort == "F2").IsDeleted = true;
				s.ReportCollections.Add(new ReportCollection { CollectionShort = "C3", FolderID = s.Folders.First(f => f.FolderShort == "F1").FolderID });
			}))
			using (var lDialogs = new Dialogs(DialogResult.Yes, DialogResult.Yes))
			{
				Click(lDialog, "simpleButtonDoOutstandingFixes");
				Click(lDialog, "simpleButtonDoOutstandingFixes");
				using (var lContext = lDatabase.Open())
				{
					// C2 is now the only deleted collection, following its deleted folder.
					Assert.Equal(new[] { "C2" }, lContext.ReportCollections.Where(s => s.IsDeleted).Select(s => s.CollectionShort).ToList());
					// C3 gets a setting with the font name Arial.
					Assert.Equal("Arial", lContext.ReportCollectionSettings.Single(s => s.ReportCollection.CollectionShort == "C3").Font_TextAndHeader_FontName);
					// The table is counted only after both clicks, so the second run is part of
					// what is checked.
					Assert.Equal(2, lContext.TableUpgrades.Count());
				}
			}
		}

		[Fact]
		public void RemoveDuplicateCompanyProjectDatasKeepsOneRowPerCompany()
		{
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase, s =>
			{
				var lCompany = new Company { CompanyShort = "ACME" };
				var lProject = s.Projects.Single();
				// Two rows link the same company to the same project. One holds only the short
				// name, the other only the long name.
				s.CompanyProjectDatas.Add(new CompanyProjectData { Company = lCompany, Project = lProject, CompanyShort = "ACME" });
				s.CompanyProjectDatas.Add(new CompanyProjectData { Company = lCompany, Project = lProject, CompanyLong = "Acme Ltd" });
			}))
			{
				Click(lDialog, "simpleButtonRemoveDuplicateComapnies");
				using (var lContext = lDatabase.Open())
					Assert.Equal("ACME - Acme Ltd", lContext.CompanyProjectDatas.ToList().Select(s => $"{s.CompanyShort} - {s.CompanyLong}").Single());
			}
		}

		[Fact]
		public void RepairIsDeletedWritesItsWorkLog()
		{
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase))
			using (var lDialogs = new Dialogs(DialogResult.Yes))
			{
				Click(lDialog, "simpleButtonRepairDeletedObjects");
				Assert.True(WorkLogged(lDatabase, "SupportTool: CheckAndRepairObjectsWithIsDeletedState"));
			}
		}

		[Fact]
		public void ResetLanguageDataClearsTheUsersLanguage()
		{
			// The seed adds an active user with language "de", so the reset has a value to clear.
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase, s => s.Users.Add(new User { UserName = "Anna", IsActive = true, Language = "de" })))
			using (var lDialogs = new Dialogs(DialogResult.Yes))
			{
				Click(lDialog, "simpleButtonResetLanguageForUser");
				using (var lContext = lDatabase.Open())
					Assert.Null(lContext.Users.Single(s => s.UserName == "Anna").Language);
			}
		}

		[Fact]
		public void CustomImportReadsTheReportItemsOfThePickedWorkbook()
		{
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase))
			using (var lDialogs = new Dialogs(DialogResult.Yes))
			using (var lPicker = new Timer { Interval = 100 })
			{
				// The workbook lives in the test's temp folder, which TestDatabase deletes on
				// Dispose.
				var lFile = Path.Combine(lDatabase.Folder, "items.xlsx");
				using (var lWorkbook = new XLWorkbook())
				{
					var lSheet = lWorkbook.Worksheets.Add("Items");
					// Row 1 is a header. Row 2 gives folder, collection, report, a new item code
					// I2 and its text in columns 1 to 5.
					lSheet.Cell(1, 1).Value = "Folder";
					lSheet.Cell(2, 1).Value = "F1";
					lSheet.Cell(2, 2).Value = "C1";
					lSheet.Cell(2, 3).Value = "R1";
					lSheet.Cell(2, 4).Value = "I2";
					lSheet.Cell(2, 5).Value = "Imported text";
					lWorkbook.SaveAs(lFile);
				}
				// Mono's file dialog falls back to the desktop folder when the folder it remembers is gone, and refuses
				// to open anything while that folder is missing too.
				Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
				// the user picks the workbook in the file dialog
				lPicker.Tick += (s, e) =>
				{
					// The file dialog is found as a visible form whose type name contains
					// "DialogForm".
					var lForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.Contains("DialogForm"));
					if (lForm == null)
						return;
					// Stopping the timer first makes the pick happen once, even if later ticks
					// still see a dialog.
					lPicker.Stop();
					// The file name box is the editable one (the file type box is a list); it may hold the last name picked.
					lForm.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = lFile;
					lForm.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
				};
				lPicker.Start();
				Click(lDialog, "simpleButtonCustomImport");
				using (var lContext = lDatabase.Open())
					Assert.Contains("Imported text", lContext.ReportItems.Single(s => s.ReportItemCode == "I2").ReportItemContentRTF);
			}
		}

		[Fact]
		public void ExportLocalizationWritesBothWorkbooks()
		{
			// The export writes into My Documents, outside the temp folder. The finally block
			// deletes both files even when an assertion fails.
			var lFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
			var lFiles = new[] { Path.Combine(lFolder, "Language.xlsx"), Path.Combine(lFolder, "ErrorLanguage.xlsx") };
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase))
			using (var lDialogs = new Dialogs(DialogResult.Yes, DialogResult.OK, DialogResult.OK))
			{
				try
				{
					Click(lDialog, "simpleButtonExportLocalization");
					using (var lWorkbook = new XLWorkbook(lFiles[0]))
						Assert.Contains(lWorkbook.Worksheet(1).RowsUsed(), s => s.Cell(1).GetString() == "GartetixSupport" && s.Cell(2).GetString() == "Gartetix support");
					Assert.True(File.Exists(lFiles[1]));
				}
				finally
				{
					foreach (var lFile in lFiles)
						File.Delete(lFile);
				}
			}
		}

		[Fact]
		public void RemoveUserSettingsKeepsTheAdminSettings()
		{
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase, s => s.Settings.Add(new Setting { SettingCategory = "User", SettingGroup = "Grid", SettingName = "Layout", CreationDate = DateTime.Now })))
			using (var lDialogs = new Dialogs(DialogResult.Yes))
			{
				Click(lDialog, "simpleButtonRemoveUserSettings");
				using (var lContext = lDatabase.Open())
					Assert.Equal(new[] { "Version" }, lContext.Settings.Select(s => s.SettingName).ToList());
			}
		}

		[Fact]
		public void SyncProjectAddressBookToCentralCopiesTheProjectsNames()
		{
			// The company's long name differs from the project's copy, so the sync has a change to
			// make.
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase, s => s.CompanyProjectDatas.Add(new CompanyProjectData { Company = new Company { CompanyShort = "OLD", CompanyLong = "Old name" }, Project = s.Projects.Single(), CompanyLong = "New name" })))
			using (var lDialogs = new Dialogs(DialogResult.Yes))
			{
				Click(lDialog, "simpleButtonSyncProjectABToCentral");
				using (var lContext = lDatabase.Open())
					Assert.Equal("OLD - New name", lContext.Companies.ToList().Select(s => $"{s.CompanyShort} - {s.CompanyLong}").Single());
			}
		}

		[Fact]
		public void SetFlagsForDeletedAddressBookItemsMarksWhatBelongsToDeletedCompanies()
		{
			using (var lDatabase = new TestDatabase())
			using (var lDialog = Open(lDatabase, s =>
			{
				// The company is already deleted, but its employee and its project row are not.
				var lCompany = new Company { CompanyShort = "GONE", IsDeleted = true };
				lCompany.Employees.Add(new Employee { EmployeeShort = "JD" });
				s.CompanyProjectDatas.Add(new CompanyProjectData { Company = lCompany, Project = s.Projects.Single() });
			}))
			using (var lDialogs = new Dialogs(DialogResult.Yes))
			{
				Click(lDialog, "simpleButtonDeleteAlreadyDeletedAB");
				using (var lContext = lDatabase.Open())
				{
					// Both rows that belong to the deleted company are now marked deleted.
					Assert.True(lContext.Employees.Single().IsDeleted);
					Assert.True(lContext.CompanyProjectDatas.Single().IsDeleted);
				}
			}
		}
	}
}
