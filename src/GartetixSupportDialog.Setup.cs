/*
 * Shows and drives the support dialog of one project. The constructor fills the folder and
 * upgrade-key lookups and the decrypted launch date from the long-lived _context, hides the tab
 * headers and opens the restricted tab; Enter with the support password in the password box
 * switches to the support tab. The manual fixes each ask a yes/no question and then go through
 * RunSupportOperation, which saves on a fresh context of its own and writes a work log row. A
 * timer rereads the tail of the error log whenever the file's length changes, and closing the form
 * stops the timer before disposing _context.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Gartetix.GartetixX.Crypto;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Message;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.AdminTools
{
	/// <summary>
	/// The support dialog of a project: opens on the restricted tab; the support tab opens only for the support
	/// password (Enter in the password box).
	/// </summary>
	public partial class GartetixSupportDialog
	{
		private const int ErrorLogLines = 50;

		private IContainer components;
		/// <summary>
		/// Opened in the constructor and kept open for the lookups' data sources; it is disposed in
		/// GartetixSupportDialog_FormClosed, and the fixes never save through it.
		/// </summary>
		private Entities _context;
		private int _projectID;
		/// <summary>
		/// True only while the constructor puts the stored launch date into dateEditAppLaunchDate.
		/// </summary>
		private bool _initializing;
		/// <summary>
		/// The log file's length at the last read; -1 means nothing has been read, so the first
		/// ShowErrorLog call always reads the file.
		/// </summary>
		private long _errorLogLength = -1;

		private DevExpress.XtraLayout.LayoutControl layoutControlMain;
		private DevExpress.XtraEditors.DateEdit dateEditAppLaunchDate;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCheckImageCompression;
		private DevExpress.XtraEditors.CheckButton checkButtonToggleHyphenationXlsx;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCheckKeys;
		private DevExpress.XtraEditors.SimpleButton simpleButtonResetTextFontAndSize;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSetHyphenFactor;
		private DevExpress.XtraEditors.SpinEdit spinEditHyphenFactor;
		private DevExpress.XtraEditors.TextEdit textEditHypenFactorFontName;
		private DevExpress.XtraEditors.SimpleButton simpleButtonResetTextForeColor;
		private DevExpress.XtraEditors.SimpleButton simpleButtonResetLanguageForUser;
		private DevExpress.XtraEditors.SimpleButton simpleButtonRemoveDuplicateComapnies;
		private DevExpress.XtraEditors.SimpleButton simpleButtonExportLocalization;
		private DevExpress.XtraEditors.DateEdit dateEditLocalization;
		private DevExpress.XtraEditors.SimpleButton simpleButtonRemoveUpgradeKey;
		private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditUpgradeKey;
		private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEditViewTableUpgradeKey;
		private DevExpress.XtraEditors.SimpleButton simpleButtonRepairDeletedObjects;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDoOutstandingFixes;
		private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditItem;
		private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEditReportItemView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnReportItemComplete;
		private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditReport;
		private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEditReportView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnReportComplete;
		private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditCollection;
		private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEditCollectionView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCollectionComplete;
		private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditFolder;
		private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEditFolderView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnFolderComplete;
		private DevExpress.XtraEditors.ButtonEdit buttonEditPathToLogs;
		private DevExpress.XtraEditors.ButtonEdit buttonEditPathToIni;
		private DevExpress.XtraEditors.SimpleButton simpleButtonRemoveUserSettings;
		private DevExpress.XtraEditors.MemoEdit memoEditSupport;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteAlreadyDeletedAB;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSyncProjectABToCentral;
		private DevExpress.XtraEditors.LabelControl labelControlRestricted;
		private DevExpress.XtraEditors.TextEdit textEditSupportPassword;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSupportPassword;
		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroupSupport;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSupportTab;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMemoEditSupport;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPathToIni;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPathToLogs;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupManualFixes;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRemoveUserSettings;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSyncProjectABToCentral;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeleteDeletedFromAB;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSpecificFixes;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFolder;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCollection;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemReport;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemItem;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAppLaunchDate;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRemoveUpgradeKey;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGridLookupEditTableUpgradeKeys;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSimpleButtonUpgradeKey;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDateEditLocalization;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemResetLanguageData;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupHyphenFactor;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHypenFactorFontName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHyphenFactor;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSetHyphenFactor;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemToggleHyphenationXlsx;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRestrictedTab;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRestricted;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBottom;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemTop;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparatorContent;
		private System.Windows.Forms.Timer timerErrorLogger;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCustomImport;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		public GartetixSupportDialog(int aProjectId)
		{
			InitializeComponent();
			Text = ProLocalization.resMan.GetString("GartetixSupport");
			_projectID = aProjectId;
			_context = CurrentState.GetDefaultEntities(false);

			// With the headers hidden, the password handler is the only way from the restricted
			// tab to the support tab.
			tabbedControlGroupSupport.ShowTabHeader = DefaultBoolean.False;
			tabbedControlGroupSupport.SelectedTabPage = layoutControlGroupRestrictedTab;

			// Only the project's folders that are not deleted, ordered by short name; collections,
			// reports and items are filled later from the chosen folder.
			gridLookUpEditFolder.Properties.DataSource = _context.Folders.Where(s => s.ProjectID == _projectID && !s.IsDeleted).OrderBy(s => s.FolderShort).ToList();
			// Each upgrade key once, sorted, even when several TableUpgrades rows share it.
			gridLookUpEditUpgradeKey.Properties.DataSource = _context.TableUpgrades.Select(s => s.TableUpgradeKey).Distinct().OrderBy(s => s).ToList();

			// The flag is raised only around this one assignment and lowered right after it.
			_initializing = true;
			dateEditAppLaunchDate.EditValue = LoadAppLaunchDate();
			_initializing = false;

			buttonEditPathToIni.EditValue = IniTools.IniFilePath;
			buttonEditPathToLogs.EditValue = ErrorLogger.StaticLogger.LogFilePath;
			ShowErrorLog();
			// The log is shown once here so the memo is filled before the first tick.
			timerErrorLogger.Start();
		}

		/// <summary>The decrypted date of the LaunchValue setting; null when there is none.</summary>
		private DateTime? LoadAppLaunchDate()
		{
			// The setting is found by category, group and name together; without a match lSetting
			// is null and the method returns null.
			var lSetting = _context.Settings.FirstOrDefault(s => s.SettingCategory == "Security" && s.SettingGroup == "General" && s.SettingName == "LaunchValue");
			try
			{
				// Decrypt runs inside the try, so a value that fails to decrypt logs an error and
				// yields null instead of stopping the constructor; a value that decrypts but is no
				// date also yields null, with no log.
				if (lSetting != null && DateTime.TryParse(StringCipher.Decrypt(lSetting.Value, CryptoTools.GetAppStartDatePassPhrase()), out DateTime lDate))
					return lDate;
			}
			catch (Exception ex)
			{
				ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "LaunchValue Setting could not be read.", ex);
			}
			return null;
		}

		private void textEditSupportPassword_KeyDown(object sender, KeyEventArgs e)
		{
			// Every other key is left to the text box.
			if (e.KeyCode != Keys.Enter)
				return;
			if (CryptoTools.IsSupportPassword(textEditSupportPassword.Text))
				tabbedControlGroupSupport.SelectedTabPage = layoutControlGroupSupportTab;
			else
				MessageNotify.Show(ProLocalization.resManError.GetString("WrongSupportPassword"), NotifyType.Warning, this, 3000);
			// The box is cleared after both a right and a wrong password, so the typed text never
			// stays in it.
			textEditSupportPassword.EditValue = null;
		}

		private void buttonEditPathToIni_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// A text without a folder part gives an empty or null folder, which Directory.Exists
			// rejects, so OpenFolder shows the message instead of starting explorer.
			OpenFolder(Path.GetDirectoryName(buttonEditPathToIni.Text));
		}

		private void buttonEditPathToLogs_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			OpenFolder(Path.GetDirectoryName(buttonEditPathToLogs.Text));
		}

		/// <summary>Opens the folder in the explorer; a missing folder is named in a message.</summary>
		private void OpenFolder(string aFolderPath)
		{
			if (Directory.Exists(aFolderPath))
			{
				try
				{
					// Explorer gets the folder as its argument; a failure to start is logged and
					// shown as a notification, not thrown.
					Process.Start(new ProcessStartInfo { Arguments = aFolderPath, FileName = "C:\\Windows\\explorer.exe" });
				}
				catch (Exception ex)
				{
					ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Error while starting process.", ex);
					MessageNotify.Show(ProLocalization.resManError.GetString("CouldNotOpenDirectory"), NotifyType.Warning, this);
				}
			}
			else
			{
				MessageDialog.Show(this, string.Format(ProLocalization.resMan.GetString("ThisDirectoryDoesNotExist"), aFolderPath), ProLocalization.resMan.GetString("GartetixSupport"), MessageBoxButtons.OK, MessageDialogIcon.Information);
			}
		}

		/// <summary>Deletes the settings that are not admin settings, after a question.</summary>
		private void simpleButtonRemoveUserSettings_Click(object sender, EventArgs e)
		{
			if (AskSupportQuestion("Support_RemoveUserSettings"))
			{
				RunSupportOperation("RemoveUserSettings", aContext =>
				{
					// Every setting whose AdminSetting is false is removed, with no filter on
					// project or user.
					aContext.Settings.RemoveRange(aContext.Settings.Where(s => !s.AdminSetting));
				});
			}
		}

		/// <summary>The names the project's address book keeps for its companies go to the central address book.</summary>
		private void simpleButtonSyncProjectABToCentral_Click(object sender, EventArgs e)
		{
			if (AskSupportQuestion("Support_SyncProjectABToCentral"))
			{
				RunSupportOperation("SyncProjectABToCentral", aContext =>
				{
					// Include loads each row's company in the same query; ToList reads all rows
					// before any of them is changed.
					foreach (var lData in aContext.CompanyProjectDatas.Include("Company").Where(s => s.ProjectID == _projectID && !s.IsDeleted).ToList())
					{
						// A blank project name keeps the central one: a project CompanyShort of ""
						// leaves Company.CompanyShort as it was, while "ABC" replaces it with
						// "ABC".
						lData.Company.CompanyShort = string.IsNullOrEmpty(lData.CompanyShort) ? lData.Company.CompanyShort : lData.CompanyShort;
						lData.Company.CompanyLong = string.IsNullOrEmpty(lData.CompanyLong) ? lData.Company.CompanyLong : lData.CompanyLong;
					}
				});
			}
		}

		/// <summary>Marks deleted what belongs to a deleted company: its employees and its rows in the project's address book.</summary>
		private void simpleButtonDeleteAlreadyDeletedAB_Click(object sender, EventArgs e)
		{
			if (AskSupportQuestion("Support_DeleteAlreadyDeletedAB"))
			{
				RunSupportOperation("DeleteAlreadyDeletedAB", aContext =>
				{
					// Employees are not filtered by project, so those of a deleted company in any
					// project are marked deleted.
					foreach (var lEmployee in aContext.Employees.Where(s => s.Company.IsDeleted && !s.IsDeleted).ToList())
						lEmployee.IsDeleted = true;
					// Address book rows, unlike the employees above, are marked only for this
					// dialog's project.
					foreach (var lData in aContext.CompanyProjectDatas.Where(s => s.ProjectID == _projectID && s.Company.IsDeleted && !s.IsDeleted).ToList())
						lData.IsDeleted = true;
				});
			}
		}

		/// <summary>
		/// True only when the user answers Yes; aKey names the localized question text.
		/// </summary>
		private bool AskSupportQuestion(string aKey)
		{
			return MessageDialog.Show(ProLocalization.resMan.GetString(aKey), ProLocalization.resMan.GetString("GartetixSupport"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning) == DialogResult.Yes;
		}

		/// <summary>Runs aChange on a new context, saves it and writes a work log row; an error is logged and shown.</summary>
		private void RunSupportOperation(string aName, Action<Entities> aChange)
		{
			try
			{
				// Each operation gets its own context, so nothing pending on _context is saved
				// here and the lists already loaded into the lookups are not refreshed by it.
				using (Entities lContext = CurrentState.GetDefaultEntities())
				{
					aChange(lContext);
					// aChange only edits tracked entities; nothing reaches the database until this
					// call, and the work log row is written only after it succeeds.
					lContext.SaveChanges();
					WorkLogger.Instance.Log(RightsManager.UserEnvironment, lContext, WorkLogModule.AdminTools, WorkLogMethod.SpecialOperation, $"SupportTool: {aName}");
				}
			}
			catch (Exception ex)
			{
				// An exception from aChange, the save or the work log lands here; the user sees a
				// generic warning and the details go to the error log.
				ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, $"Error during {aName}.", ex);
				MessageDialog.Show(ProLocalization.resMan.GetString("OperationWasNotCompletedWithoutErrors"), ProLocalization.resMan.GetString("GartetixSupport"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
			}
		}

		private void gridLookUpEditFolder_EditValueChanged(object sender, EventArgs e)
		{
			var lSelection = gridLookUpEditFolder.EditValue;
			// Only a picked Folder reloads the lower lookups; clearing the item, report and
			// collection first keeps a stale choice from a former folder from staying selected.
			if (lSelection != null && lSelection.GetType() == typeof(Folder))
			{
				//clear dependent environments
				gridLookUpEditItem.EditValue = null;
				gridLookUpEditItem.Properties.DataSource = null;
				gridLookUpEditReport.EditValue = null;
				gridLookUpEditReport.Properties.DataSource = null;
				gridLookUpEditCollection.EditValue = null;

				// Only the folder's collections that are not deleted, ordered by short name.
				gridLookUpEditCollection.Properties.DataSource = _context.ReportCollections.Where(s => s.FolderID == ((Folder)lSelection).FolderID && !s.IsDeleted).OrderBy(s => s.CollectionShort).ToList();
			}

			// The two reset buttons are enabled while any of the four lookups has a value and
			// disabled when all four are empty.
			if (gridLookUpEditFolder.EditValue != null || gridLookUpEditCollection.EditValue != null || gridLookUpEditReport.EditValue != null || gridLookUpEditItem.EditValue != null)
			{
				simpleButtonResetTextForeColor.Enabled = true;
				simpleButtonResetTextFontAndSize.Enabled = true;
			}
			else
			{
				simpleButtonResetTextForeColor.Enabled = false;
				simpleButtonResetTextFontAndSize.Enabled = false;
			}
		}

		/// <summary>The value picked in a drop-down is taken at once.</summary>
		private void popUp_CloseUp(object sender, CloseUpEventArgs e)
		{
			// AcceptValue is false when the drop-down closes without a pick, and the edit then
			// keeps its value.
			if (e.AcceptValue)
				((BaseEdit)sender).EditValue = e.Value;
		}

		private void timerErrorLogger_Tick(object sender, EventArgs e)
		{
			ShowErrorLog();
		}

		/// <summary>Shows the newest lines of the error log, when it has changed.</summary>
		private void ShowErrorLog()
		{
			var lFile = new FileInfo(ErrorLogger.StaticLogger.LogFilePath);
			// A missing file leaves the memo as it is; an unchanged length skips the read, so a
			// log rewritten to exactly the same length is not shown again.
			if (!lFile.Exists || lFile.Length == _errorLogLength)
				return;
			// The length is stored before the read so the next tick skips this version of the
			// file.
			_errorLogLength = lFile.Length;
			try
			{
				// FileShare.ReadWrite lets the file be opened while the logger still holds it open
				// for writing.
				using (var lStream = new FileStream(lFile.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (var lReader = new StreamReader(lStream))
				{
					// Empty lines are dropped before counting, and Math.Max keeps the skip count
					// at zero when the log has fewer than ErrorLogLines lines.
					var lLines = lReader.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
					memoEditSupport.EditValue = string.Join(Environment.NewLine, lLines.Skip(Math.Max(0, lLines.Length - ErrorLogLines)));
				}
			}
			catch (IOException)
			{
				// Resetting to -1 makes the next tick read the file again even if its length stays
				// the same.
				_errorLogLength = -1;
			}
		}

		private void GartetixSupportDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The timer is stopped first so no tick runs while the form closes.
			timerErrorLogger.Stop();
			_context?.Dispose();
		}
	}
}
