/*
 * Drives the application-settings admin page through its controls against a fresh test database
 * and checks what the page saves by reading the settings back. Open starts the program, seeds the
 * given Setting rows and only then shows the page, so the page loads with them. After each action,
 * Value reads one stored value through a new context. Every action that asks a question runs
 * inside a Dialogs scope that holds the answers, in order, and records the texts shown. The MIG
 * tests first build a three-sheet workbook and MIG settings naming it, then run sync, reapply and
 * export through RunMig, which also checks the toast.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Gartetix.GartetixX.AdminTools;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Message;
using Gartetix.Tests.Helpers;
using Xunit;
using static Gartetix.Tests.Helpers.Pages;

namespace Gartetix.Tests
{
	public class ApplicationSettingsTests
	{
		/// <summary>
		/// The settings are written on a context that is disposed before ShowPage, so the page
		/// loads them from the database rather than from entities shared with the test.
		/// </summary>
		private static AdminControls_ApplicationSettings Open(TestDatabase aDatabase, params Setting[] aSettings)
		{
			aDatabase.Start();
			using (var lContext = aDatabase.Open())
			{
				foreach (var lSetting in aSettings)
					SettingsManager.AddOrUpdateSetting(lSetting, lContext);
			}
			return ShowPage<AdminControls_ApplicationSettings>(aDatabase.MainForm, "AppSettings");
		}

		private static Setting Row(string aCategory, string aGroup, string aName, string aValue)
			=> new Setting { SettingCategory = aCategory, SettingGroup = aGroup, SettingName = aName, Value = aValue, CreationDate = DateTime.Now };

		/// <summary>
		/// A new context on each call reads what the page committed, not an entity cached earlier.
		/// Single throws when the name is absent or stored twice, so a setting the page never wrote
		/// fails the test here.
		/// </summary>
		private static string Value(TestDatabase aDatabase, string aName)
		{
			using (var lContext = aDatabase.Open())
				return lContext.Settings.Single(s => s.SettingName == aName).Value;
		}

		/// <summary>
		/// MaxAttachmentSize is seeded with the non-number "big" and must come back as "0".
		/// SaveReportPdfInDB is seeded as "True", and StorePrintsSetting is expected as StorePdf.
		/// The other settings checked are not seeded and must appear with the values asserted.
		/// </summary>
		[Fact]
		public void OpeningWritesADefaultForEachMissingOrUnreadableSetting()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase, Row("Database", "Storing", "MaxAttachmentSize", "big"), Row("Database", "Storing", "SaveReportPdfInDB", "True"));
				Assert.Equal("0", Value(lDatabase, "MaxAttachmentSize"));
				// Enum.Parse accepts either a member name or its number, so this holds whichever
				// of the two the page stores.
				Assert.Equal(PrintStoreSetting.StorePdf, Enum.Parse(typeof(PrintStoreSetting), Value(lDatabase, "StorePrintsSetting")));
				Assert.Equal(ImageQualitySetting.Medium, Enum.Parse(typeof(ImageQualitySetting), Value(lDatabase, "ImageQuality")));
				Assert.Equal("0", Value(lDatabase, "AbsenceNotification"));
				Assert.Equal("False", Value(lDatabase, "RemoteCompatibilityMode"));
				Assert.Equal("True", Value(lDatabase, "UseDirectXDrawing"));
				// The caption must follow the stored choice as well as the database row.
				Assert.Equal("Store prints: As PDF", Field<DropDownButton>(lPage, "dropDownButtonReportStoreSetting").Text);
			}
		}

		[Fact]
		public void LicenceUsageToggleSavesOnYes()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				// Clicking toggles the check button, and the Yes answer lets the new state be
				// saved as "True".
				using (new Dialogs(DialogResult.Yes))
					Field<CheckButton>(lPage, "checkButtonUsageSummaryUponLoginFailed").PerformClick();
				Assert.Equal("True", Value(lDatabase, "LicenceUsageMessageUponFailedLogin"));
			}
		}

		[Fact]
		public void AbsenceNotificationIsLockedAndItsMenuSavesTheMinutes()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				// The drop-down button is disabled, yet its menu item still works when clicked
				// from code: the Yes answer saves "15" and rewrites the caption.
				Assert.False(Field<DropDownButton>(lPage, "dropDownButtonNotifyAtAbsence").Enabled);
				using (new Dialogs(DialogResult.Yes))
					Field<BarItem>(lPage, "barButtonItemAbsenceAllowance_15Minutes").PerformClick();
				Assert.Equal("15", Value(lDatabase, "AbsenceNotification"));
				Assert.Equal("Notify at absence after 15 minutes", Field<DropDownButton>(lPage, "dropDownButtonNotifyAtAbsence").Text);
			}
		}

		[Fact]
		public void StorageSettingsSaveAndTheLockedOnesRevertOnNo()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				var lAttachments = Field<CheckButton>(lPage, "checkButtonStoreAttachments");
				// Setting Checked from code goes past the disabled state and still raises the
				// change. Answering No must undo both the check and the stored value, which stays
				// "False".
				Assert.False(lAttachments.Enabled);
				using (new Dialogs(DialogResult.No))
					lAttachments.Checked = true;
				Assert.False(lAttachments.Checked);
				Assert.Equal("False", Value(lDatabase, "SaveAttachmentInDB"));
				// There is no dialog scope here, because the spin edit is expected to save at
				// once: 500 becomes the text "500".
				Field<SpinEdit>(lPage, "spinEditMaxAttachmentSize").EditValue = 500;
				Assert.Equal("500", Value(lDatabase, "MaxAttachmentSize"));
				Assert.Equal(LayoutVisibility.Always, Field<LayoutControlItem>(lPage, "layoutControlItemReportStoreSetting").Visibility);
				using (new Dialogs(DialogResult.Yes))
					Field<BarItem>(lPage, "barButtonItemStoreOnlyToDb").PerformClick();
				Assert.Equal(PrintStoreSetting.DoNotStorePdf, Enum.Parse(typeof(PrintStoreSetting), Value(lDatabase, "StorePrintsSetting")));
			}
		}

		[Fact]
		public void RaisingTheImageQualityAsksLoweringDoesNot()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				// Three answers are given in order: Yes to the question raised by going up to
				// High, then OK to one notice after each of the two changes. Going down to Low
				// asks nothing.
				using (var lDialogs = new Dialogs(DialogResult.Yes, DialogResult.OK, DialogResult.OK))
				{
					Field<BarItem>(lPage, "barButtonItemImageQuality_High").PerformClick();
					Field<BarItem>(lPage, "barButtonItemImageQuality_Low").PerformClick();
					// Each text is cut to its first five characters if it starts with "Raise",
					// otherwise to seven, so "The new ..." gives "The new". A text shorter than
					// seven characters that doesn't start with "Raise" makes Substring throw.
					Assert.Equal(new[] { "Raise", "The new", "The new" }, lDialogs.Texts.Select(s => s.Substring(0, s.StartsWith("Raise") ? 5 : 7)));
				}
				// Here the value is compared as the plain name "Low".
				Assert.Equal("Low", Value(lDatabase, "ImageQuality"));
			}
		}

		[Fact]
		public void RemoteCompatibilityRevertsOnNoAndMandatoryChapterSavesOnYes()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				var lRemote = Field<CheckButton>(lPage, "checkButtonRemoteCompatibility");
				// Answering No to the remote-compatibility question must leave the button
				// unchecked and the stored value "False".
				using (new Dialogs(DialogResult.No))
					lRemote.PerformClick();
				Assert.False(lRemote.Checked);
				Assert.Equal("False", Value(lDatabase, "RemoteCompatibilityMode"));
				// The mandatory-chapter button is disabled, but setting Checked from code with a
				// Yes answer still stores "True".
				Assert.False(Field<CheckButton>(lPage, "checkButtonMandatoryChapterLong").Enabled);
				using (new Dialogs(DialogResult.Yes))
					Field<CheckButton>(lPage, "checkButtonMandatoryChapterLong").Checked = true;
				Assert.Equal("True", Value(lDatabase, "MandatoryChapterLong"));
				Assert.Equal(LayoutVisibility.Never, Field<LayoutControlItem>(lPage, "layoutControlItemDirectXDrawing").Visibility);
			}
		}

		[Fact]
		public void ApplyStoresTheBorderColourAndSuffix()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				// The colour is stored as alpha, red, green and blue joined by commas, so
				// FromArgb(255, 0, 120, 215) becomes "255,0,120,215". Apply with Yes stores it
				// together with the suffix.
				Field<ColorPickEdit>(lPage, "colorPickEditAppBorderColor").EditValue = Color.FromArgb(255, 0, 120, 215);
				Field<TextEdit>(lPage, "textEditAppSuffix").Text = "Test";
				using (new Dialogs(DialogResult.Yes))
					Field<SimpleButton>(lPage, "simpleButtonAppStylingApply").PerformClick();
				Assert.Equal("255,0,120,215", Value(lDatabase, "AppCustomBorderColor"));
				Assert.Equal("Test", Value(lDatabase, "AppSuffix"));
			}
		}

		[Fact]
		public void CategoryItemsSwitchThePages()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				var lTabs = Field<TabbedControlGroup>(lPage, "tabbedControlGroupSettings");
				// Without MIG settings in the database the MIG category item is hidden;
				// OpenWithMig saves them first and then clicks it.
				Assert.Equal(BarItemVisibility.Never, Field<BarItem>(lPage, "barCheckItemMIGSettings").Visibility);
				// Each category item must select its own tab page in the tabbed group, which is
				// checked by reference with Assert.Same.
				Field<BarItem>(lPage, "barCheckItemProtocollingGroup").PerformClick();
				Assert.Same(Field<LayoutControlGroup>(lPage, "layoutControlGroupProtocollingSettings"), lTabs.SelectedTabPage);
				Field<BarItem>(lPage, "barCheckItemGeneralGroup").PerformClick();
				Assert.Same(Field<LayoutControlGroup>(lPage, "layoutControlGroupGeneralSettings"), lTabs.SelectedTabPage);
			}
		}

		/// <summary>Three projects, a workbook with the three MIG sheets (ID, Short, Long, Ort) and the MIG settings naming them.</summary>
		private static AdminControls_ApplicationSettings OpenWithMig(TestDatabase aDatabase, out string aWorkbook)
		{
			aDatabase.Start();
			aWorkbook = Path.Combine(aDatabase.Folder, "mig.xlsx");
			using (var lWorkbook = new XLWorkbook())
			{
				// Each sheet gets a header row, a full row 2 and a row 3 with only ID and Long, so
				// Short and Ort are empty there. The IDs are the sheet name plus 1 or 2, for
				// example "Kontakte1".
				foreach (var lName in new[] { "Kontakte", "Suchkreise", "Grunddaten" })
				{
					var lSheet = lWorkbook.Worksheets.Add(lName);
					lSheet.Cell(1, 1).SetValue("ID"); lSheet.Cell(1, 2).SetValue("Short"); lSheet.Cell(1, 3).SetValue("Long"); lSheet.Cell(1, 4).SetValue("Ort");
					lSheet.Cell(2, 1).SetValue(lName + "1"); lSheet.Cell(2, 2).SetValue("A"); lSheet.Cell(2, 3).SetValue("Anna"); lSheet.Cell(2, 4).SetValue("Bern");
					lSheet.Cell(3, 1).SetValue(lName + "2"); lSheet.Cell(3, 3).SetValue("Bert");
				}
				lWorkbook.SaveAs(aWorkbook);
			}
			using (var lContext = aDatabase.Open())
			{
				// SaveChanges runs before ProjectID is read, so the IDs passed on are the stored
				// ones. The sheets Kontakte, Suchkreise and Grunddaten are paired with the
				// projects Kandidaten, Suchkreise and Grunddaten by argument order, and the sync
				// test expects Kontakte rows under Kandidaten.
				var lProjects = new[] { "Kandidaten", "Suchkreise", "Grunddaten" }.Select(s => lContext.Projects.Add(new Project { ProjectShort = s })).ToList();
				lContext.SaveChanges();
				XControllerSave.SaveMigSettings(RightsManager.UserEnvironment, lContext, aWorkbook, "Kontakte", aWorkbook, "Suchkreise", aWorkbook, "Grunddaten",
					lProjects[0].ProjectID, lProjects[1].ProjectID, lProjects[2].ProjectID, new DateTime(2026, 1, 1),
					Path.Combine(aDatabase.Folder, "both.xlsx"), Path.Combine(aDatabase.Folder, "candidates.xlsx"), string.Empty);
			}
			// The page is shown only after the MIG settings are saved, so it loads them. The MIG
			// category is then opened so that its menu items can be clicked.
			var lPage = ShowPage<AdminControls_ApplicationSettings>(aDatabase.MainForm, "AppSettings");
			Field<BarItem>(lPage, "barCheckItemMIGSettings").PerformClick();
			return lPage;
		}

		/// <summary>
		/// Runs one MIG menu item with a Yes answer. A null toast skips the check; otherwise some
		/// open MessageNotify form must carry exactly that text.
		/// </summary>
		private static void RunMig(AdminControls_ApplicationSettings aPage, string aItem, string aToast)
		{
			using (new Dialogs(DialogResult.Yes))
				Field<BarItem>(aPage, aItem).PerformClick();
			if (aToast != null)
				Assert.Contains(Application.OpenForms.OfType<MessageNotify>(), s => s.Text == aToast);
		}

		/// <summary>
		/// Three sheets with two rows each give six folders on the first sync. Row 3 of Kontakte
		/// then gets the Short "B", and the second sync must update that folder rather than add
		/// one. The count stays six, and Kandidaten's folders, ordered by ID, read "A", "B".
		/// </summary>
		[Fact]
		public void MigSyncCreatesTheMissingFoldersAndUpdatesTheKnownOnes()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = OpenWithMig(lDatabase, out var lWorkbook);
				Assert.True(Field<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(lPage, "ribbonPageGroupMIGSettings").Visible);
				RunMig(lPage, "barButtonItemMIGSync", "The MIG sync is done.");
				// The workbook is reopened from disk and saved back to the same file, so the
				// second sync reads the change.
				using (var lXl = new XLWorkbook(lWorkbook))
				{
					lXl.Worksheet("Kontakte").Cell(3, 2).SetValue("B");
					lXl.Save();
				}
				RunMig(lPage, "barButtonItemMIGSync", "The MIG sync is done.");
				using (var lContext = lDatabase.Open())
				{
					Assert.Equal(6, lContext.Folders.Count());
					Assert.Equal(new[] { "A", "B" }, lContext.Folders.Where(s => s.Project.ProjectShort == "Kandidaten").OrderBy(s => s.FolderID).Select(s => s.FolderShort));
					// Row 3 of Suchkreise has no Short, so the folder is expected to take the
					// row's ID, "Suchkreise2", instead.
					Assert.Equal("Suchkreise2", lContext.Folders.Single(s => s.Project.ProjectShort == "Suchkreise" && s.FolderLong == "Bert").FolderShort);
				}
			}
		}

		[Fact]
		public void MigReapplyRestoresTheAttributesAndExportWritesTheRawData()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = OpenWithMig(lDatabase, out _);
				RunMig(lPage, "barButtonItemMIGSync", "The MIG sync is done.");
				using (var lContext = lDatabase.Open())
				{
					// Changing a folder outside the page gives reapply something to restore;
					// afterwards no folder may keep the text "changed".
					lContext.Folders.First().FolderShort = "changed";
					lContext.SaveChanges();
				}
				RunMig(lPage, "barButtonItemMIGReapplyAttributes", "The attributes were reapplied.");
				using (var lContext = lDatabase.Open())
					Assert.DoesNotContain(lContext.Folders, s => s.FolderShort == "changed");
				// The export runs without a toast check, and its files are read back below.
				RunMig(lPage, "barButtonItemMIGExport", null);
				using (var lXl = new XLWorkbook(Path.Combine(lDatabase.Folder, "candidates.xlsx")))
				{
					var lSheet = lXl.Worksheet("Kandidaten");
					// CellsUsed skips empty cells, so the header joins to "ID Short Long Ort" and
					// row 2, the full first row of Kontakte, joins to "Kontakte1 A Anna Bern".
					Assert.Equal("ID Short Long Ort", string.Join(" ", lSheet.Row(1).CellsUsed().Select(s => s.GetString())));
					Assert.Equal("Kontakte1 A Anna Bern", string.Join(" ", lSheet.Row(2).CellsUsed().Select(s => s.GetString())));
				}
				// Assert.Equal compares in order, so both.xlsx must hold exactly the sheets
				// Suchkreise then Kandidaten.
				using (var lXl = new XLWorkbook(Path.Combine(lDatabase.Folder, "both.xlsx")))
					Assert.Equal(new[] { "Suchkreise", "Kandidaten" }, lXl.Worksheets.Select(s => s.Name));
			}
		}

		[Fact]
		public void MigSaveStoresTheEditorsAndNoReloadsThem()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = OpenWithMig(lDatabase, out _);
				var lTable = Field<TextEdit>(lPage, "textEditMIGKontakteTableName");
				lTable.Text = "Contacts";
				using (new Dialogs(DialogResult.Yes))
					Field<BarItem>(lPage, "barButtonItemMIGSaveSettings").PerformClick();
				Assert.Equal("Contacts", Value(lDatabase, "KontakteTable"));
				// After the Yes save stored "Contacts", the editor is changed again. Saving with
				// No is expected to reload the stored value into the editor rather than keep
				// "Other".
				lTable.Text = "Other";
				using (new Dialogs(DialogResult.No))
					Field<BarItem>(lPage, "barButtonItemMIGSaveSettings").PerformClick();
				Assert.Equal("Contacts", lTable.Text);
			}
		}

		[Fact]
		public void RescanOnThisDatabaseOnlyLogsThatFullTextSearchIsMissing()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase);
				// The primary-search-language item is hidden for this database. Running the
				// normalization must not throw, and must write the full-text message into
				// Logs/ErrorLog.txt under the test folder.
				Assert.Equal(LayoutVisibility.Never, Field<LayoutControlItem>(lPage, "layoutControlItemPrimarySearchLanguage").Visibility);
				Field<SimpleButton>(lPage, "simpleButtonRunNormalization").PerformClick();
				Assert.Contains("Could not check if FullTextIndex is installed properly.", File.ReadAllText(Path.Combine(lDatabase.Folder, "Logs", "ErrorLog.txt")));
			}
		}
	}
}
