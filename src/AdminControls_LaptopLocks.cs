/*
 * Manages laptop and mobile check-outs. LoadData reads the offline-mode settings, the active users
 * and the project, folder and report-collection lock rows, then groups the locks by their shared
 * Guid into one LaptopLockModel card each. FillControls pushes those results into the ribbon check
 * items, the users grid and the card view, and it raises _updating so the change handlers it
 * triggers do nothing. Removing a card deletes every lock row with that Guid in one transaction,
 * on a worker task that the calling thread waits for, and then reloads. The ribbon toggles and the
 * users' check boxes write settings back after confirmation and restore the old value when the
 * save fails or is declined.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Events;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.LicenceX;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Message;
using Gartetix.GartetixX.Notify;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Gartetix.GartetixX.AdminTools
{
    /// <summary>
    /// The control runs either in full mode, with the status bar and the mobile-mode controls, or
    /// embedded, where those are hidden and a removal tells other views to refresh.
    /// </summary>
    public class AdminControls_LaptopLocks : XtraUserControl
    {
        /// <summary>
        /// Optional callback for the database status icon. RemoveLocks invokes it with Saving
        /// before a removal and Available after it, and skips it when it is null.
        /// </summary>
        private Func<DatabaseAvailability, bool> _setDatabaseIcon;
        /// <summary>
        /// Both flags start true, so a setting missing on first load is written back as true by
        /// LoadData. A stored value that does not parse becomes false, because bool.TryParse yields
        /// false on failure.
        /// </summary>
        private bool _offlineModeActive = true;
        private bool _offlineModeDefault = true;
        /// <summary>
        /// Set only by the constructor. It decides what SetMode and SetMobileModeControls show, and
        /// whether RemoveLocks sends refresh notifications.
        /// </summary>
        private bool _fullMode;

        private List<User> _userList = new List<User>();

        /// <summary>
        /// Raw lock rows with their navigation properties loaded. LoadData groups them by Guid into
        /// _locksTable, which is the card grid's data source.
        /// </summary>
        private List<ProjectLock> _projectLocks = new List<ProjectLock>();
        private List<FolderLock> _folderLocks = new List<FolderLock>();
        private List<ReportCollectionLock> _reportCollectionLocks = new List<ReportCollectionLock>();
        private List<LaptopLockModel> _locksTable = new List<LaptopLockModel>();

        /// <summary>
        /// Result passed from RemoveLocksTask back to RemoveLocks. It is written on the worker task
        /// and read only after Wait returns.
        /// </summary>
        private bool _asyncReturnValue;
        /// <summary>
        /// True while the code changes check states itself. The CheckedChanged and check-edit
        /// handlers return early while it is set, so those changes neither prompt nor save.
        /// </summary>
        private bool _updating;

        /// <summary>
        /// The order matters: the designer controls must exist before captions are localized and
        /// modes applied, and LoadData must fill the fields before FillControls binds them.
        /// </summary>
        public AdminControls_LaptopLocks(bool aFullMode = false, Func<DatabaseAvailability, bool> aSetDatabaseIcon = null)
        {
            InitializeComponent();
            InitializeLanguage();
            _fullMode = aFullMode;
            _setDatabaseIcon = aSetDatabaseIcon;
            SetMode();
            LoadData();
            FillControls();
        }

        // init
        private void InitializeLanguage()
        {
            // Replaces the designer captions with localized strings. The check-out count caption
            // gets its number later, in FillControls.
            this.ribbonPageLaptopManagement.Text = ProLocalization.resMan.GetString("LaptopAndMobile");
            this.ribbonPageGroupOfflineMode.Text = ProLocalization.resMan.GetString("MobileMode");
            this.barCheckItemOfflineModeActive.Caption = ProLocalization.resMan.GetString("MobileModeActive");
            this.barCheckItemOfflineModeDefaultSetting.Caption = ProLocalization.resMan.GetString("MobileModeDefaultTrue");
            this.ribbonPageOfflineMobile.Text = ProLocalization.resMan.GetString("MobileCheckOut");
            this.barButtonItemRefresh.Caption = ProLocalization.resMan.GetString("RefreshLocks");
            this.barButtonItemCollapseAll.Caption = ProLocalization.resMan.GetString("CollapseAll");
            this.barButtonItemExpandAll.Caption = ProLocalization.resMan.GetString("ExpandAll");

            layoutViewColumnCheckOutBy.Caption = ProLocalization.resMan.GetString("CheckedOutBy");
            layoutViewColumnCheckOutDate.Caption = ProLocalization.resMan.GetString("CheckedOutDate");
            layoutViewColumnProjectCheckOutOnDevice.Caption = ProLocalization.resMan.GetString("OnDevice");
            layoutViewColumnCheckOutData.Caption = ProLocalization.resMan.GetString("CheckedOutData");

            gridColumnUserName.Caption = ProLocalization.resMan.GetString("User");
            gridColumnUserFullName.Caption = ProLocalization.resMan.GetString("FullName");
            gridColumnUserOfflineMode.Caption = ProLocalization.resMan.GetString("OfflineMode");
            barStaticItemCheckOutCount.Caption = $"{ProLocalization.resMan.GetString("CurrentCheckOuts")}:";
        }


        // other methods
        public void SetFocus() => layoutViewLaptopCheckOuts.Focus();

        /// <summary>
        /// Outside full mode it hides the status bar, the whole mobile-mode group, the users grid
        /// and the splitter. In full mode the same items except the status bar are hidden only for
        /// hosting users or a local database. SetMode never makes items visible again;
        /// SetMobileModeControls does that later.
        /// </summary>
        public void SetMode()
        {
            if (!_fullMode)
            {
                ribbonStatusBar.Visible = false;
                this.ribbonPageGroupOfflineMode.Visible = false;

                layoutControlItemUsersMobile.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                splitterItemLocksUsers.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                if (RightsManager.IsHostingUser || RightsManager.IsLocalDatabase)
                {
                    this.ribbonPageGroupOfflineMode.Visible = false;

                    layoutControlItemUsersMobile.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    splitterItemLocksUsers.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }


        }

        // load/save
        public void LoadData()
        {
            // Starts a fresh table so that repeated loads never add cards twice.
            _locksTable = new List<LaptopLockModel>();

            using (Entities lContext = CurrentState.GetDefaultEntities(false))
            {
                // Settings are found by category, group and name, and FirstOrDefault yields null
                // when a row is missing.
                Setting lOfflineModeActiveSetting = lContext.Settings.FirstOrDefault(s => s.SettingCategory == "Application" && s.SettingGroup == "OfflineMode" && s.SettingName == "OfflineModeActive");
                Setting lOfflineModeDefaultSetting = lContext.Settings.FirstOrDefault(s => s.SettingCategory == "Application" && s.SettingGroup == "OfflineMode" && s.SettingName == "OfflineModeDefault");

                // offline mode settings
                if (lOfflineModeActiveSetting != null)
                {
                    bool.TryParse(lOfflineModeActiveSetting.Value, out _offlineModeActive);
                }
                if (lOfflineModeDefaultSetting != null)
                {
                    bool.TryParse(lOfflineModeDefaultSetting.Value, out _offlineModeDefault);
                }

                // If either row is missing, both values are saved: the missing one with the
                // current field value and the existing one with its parsed value.
                if (lOfflineModeActiveSetting == null || lOfflineModeDefaultSetting == null)
                {
                    XControllerSave.SaveSetting_OfflineMode(RightsManager.UserEnvironment, _offlineModeActive, _offlineModeDefault, lContext);
                }

                // users list for offline mode
                _userList = lContext.Users.Where(s => s.IsDeleted == false && s.IsActive && s.IsGroup == false && s.IsDefault == false && s.IsSystemUser == false).OrderBy(s => s.UserName).ToList();

                // load locks
                if (RightsManager.GetCurrentCentralRight(RightsManager.UserEnvironment, CentralRight.DoLocking, null))
                {
                    // Holders of the central DoLocking right see every lock, with project, folder,
                    // report collection and user loaded. Everyone else gets only their own locks
                    // in the branch below.
                    _projectLocks = lContext.ProjectLocks.Include(s => s.Project).Include(s => s.User).ToList();
                    _folderLocks = lContext.FolderLocks.Include(s => s.Folder).Include(s => s.User).ToList();
                    _reportCollectionLocks = lContext.ReportCollectionLocks.Include(s => s.ReportCollection.Folder).Include(s => s.User).ToList();
                }
                else
                {
                    // The same three queries, restricted to the current user's ID.
                    _projectLocks = lContext.ProjectLocks.Where(s => s.UserID == RightsManager.UserEnvironment.CurrentUser.UserID).Include(s => s.Project).Include(s => s.User).ToList();
                    _folderLocks = lContext.FolderLocks.Where(s => s.UserID == RightsManager.UserEnvironment.CurrentUser.UserID).Include(s => s.Folder).Include(s => s.User).ToList();
                    _reportCollectionLocks = lContext.ReportCollectionLocks.Where(s => s.UserID == RightsManager.UserEnvironment.CurrentUser.UserID).Include(s => s.ReportCollection.Folder).Include(s => s.User).ToList();
                }

                // get all guids
                var lGuidHashSet = new HashSet<Guid>();
                // The HashSet joins the Guids of all three lock kinds, so locks taken together
                // under one Guid become a single card. Example: a project lock and two folder
                // locks that share Guid G give the single entry G.
                lGuidHashSet.UnionWith(_projectLocks.Select(s => s.Guid));
                lGuidHashSet.UnionWith(_folderLocks.Select(s => s.Guid));
                lGuidHashSet.UnionWith(_reportCollectionLocks.Select(s => s.Guid));

                // fill models with item
                foreach (var lGuid in lGuidHashSet.Where(s => s != Guid.Empty))
                {
                    // Locks with Guid.Empty never get a card because the loop skips them.
                    // lProjectLocks stays a deferred query over the list, while the other two are
                    // materialized because RemoveAll below needs List instances.
                    var lProjectLocks = _projectLocks.Where(s => s.Guid == lGuid);
                    var lFolderLocks = _folderLocks.Where(s => s.Guid == lGuid).ToList();
                    var lReportCollectionLocks = _reportCollectionLocks.Where(s => s.Guid == lGuid).ToList();

                    var lLockModel = new LaptopLockModel();
                    Lock lLock = null;

                    // The first project lock supplies the card's date, user and device; failing
                    // that, a folder lock; failing that, a report-collection lock. One of the
                    // three always matches, because the Guid came from these lists.
                    if (lProjectLocks.Any())
                    {
                        lLock = lProjectLocks.FirstOrDefault();
                    }
                    else if (lFolderLocks.Any())
                    {
                        lLock = lFolderLocks.FirstOrDefault();
                    }
                    else if (lReportCollectionLocks.Any())
                    {
                        lLock = lReportCollectionLocks.FirstOrDefault();
                    }

                    lLockModel.CheckOutGuid = lGuid;
                    lLockModel.CheckOutDate = lLock.LockDate;
                    lLockModel.CheckOutUser = lLock.User;
                    lLockModel.CheckOutOnDevice = lLock.PCName;

                    // remove unnecessary CheckOutFolders and CheckOutReportCollections
                    foreach (var lProjectLock in lProjectLocks)
                    {
                        // Drops folder and report-collection locks whose folder's ProjectID equals
                        // a project lock's LockID. Example: a project lock with LockID 7 and a
                        // folder lock on a folder with ProjectID 7 list only the project.
                        lFolderLocks.RemoveAll(s => s.Folder.ProjectID == lProjectLock.LockID);
                        lReportCollectionLocks.RemoveAll(s => s.ReportCollection.Folder.ProjectID == lProjectLock.LockID);
                    }

                    // get name lists
                    foreach (var lProject in lProjectLocks)
                    {
                        // The names come from the short-name properties of the loaded navigation
                        // entities, which is why the queries above Include them.
                        lLockModel.CheckOutData_ProjectNames.Add(lProject.Project.ProjectShort);
                    }
                    foreach (var lFolder in lFolderLocks)
                    {
                        lLockModel.CheckOutData_FolderNames.Add(lFolder.Folder.FolderShort);
                    }
                    foreach (var lCollection in lReportCollectionLocks)
                    {
                        lLockModel.CheckOutData_CollectionNames.Add(lCollection.ReportCollection.CollectionShort);
                    }

                    _locksTable.Add(lLockModel);
                }
            }
        }

        /// <summary>
        /// Must run after LoadData. Setting Checked on the bar items raises CheckedChanged, which
        /// the _updating flag turns into a no-op.
        /// </summary>
        private void FillControls()
        {
            _updating = true;

            barCheckItemOfflineModeActive.Checked = _offlineModeActive;
            barCheckItemOfflineModeDefaultSetting.Checked = _offlineModeDefault;

            gridControlUsersMobile.DataSource = _userList;

            // Runs after the check items hold the loaded values, because it reads their Checked
            // state.
            SetMobileModeControls();

            int lItemCount = _locksTable.Count;
            barStaticItemCheckOutCount.Caption = $"{ProLocalization.resMan.GetString("CurrentCheckOuts")}: {lItemCount}";

            gridControlLocks.BeginUpdate();
            // Clearing the data source first makes the grid drop the previous list before it binds
            // the new one. Both steps sit inside BeginUpdate and EndUpdate, so the grid redraws
            // once.
            gridControlLocks.DataSource = null;
            gridControlLocks.DataSource = _locksTable;
            // With no check-outs the card grid is disabled, so no remove button can be clicked on
            // an empty view.
            gridControlLocks.Enabled = lItemCount > 0;
            gridControlLocks.EndUpdate();
            _updating = false;
        }

        /// <summary>
        /// Resets every list, then reloads and rebinds. It is used by the refresh button and after
        /// a successful removal.
        /// </summary>
        private void RefreshData()
        {
            _projectLocks = new List<ProjectLock>();
            _folderLocks = new List<FolderLock>();
            _reportCollectionLocks = new List<ReportCollectionLock>();
            _locksTable = new List<LaptopLockModel>();

            LoadData();
            FillControls();
        }

        /// <summary>
        /// Does nothing when the model is null or the user declines the warning, which shows the
        /// card's checked-out data text.
        /// </summary>
        private void RemoveLocks(CurrentUserEnvironment aEnvironment, LaptopLockModel aLockModel)
        {
            if (aLockModel != null && 
                MessageDialog.Show(string.Format(ProLocalization.resMan.GetString("WarningRemovingLocksFrom"), 
                    aLockModel.CheckOutDataAsString), 
                    ProLocalization.resMan.GetString("Warning"), MessageBoxButtons.YesNo, MessageDialogIcon.Attention) == DialogResult.Yes)
            {
                // Reset before each attempt, so a true left over from an earlier run cannot hide a
                // failure.
                _asyncReturnValue = false;

                _setDatabaseIcon?.Invoke(DatabaseAvailability.Saving);

                // The context is created here and disposed once the task has finished. Wait blocks
                // the calling thread until RemoveLocksTask returns.
                using (var lContext = CurrentState.GetDefaultEntities(false))
                {
                    Task.Run(() =>
                    {
                        RemoveLocksTask(aEnvironment, aLockModel, lContext);
                    }).Wait();
                }

                _setDatabaseIcon?.Invoke(DatabaseAvailability.Available);

                // On failure the user may retry. A retry calls this method again, which shows the
                // warning question again before the next attempt.
                if (!_asyncReturnValue)
                {
                    if (MessageDialog.Show(string.Format(ProLocalization.resManError.GetString("Error_RemovingLocks")),
                        ProLocalization.resManError.GetString("Error"), MessageBoxButtons.RetryCancel, MessageDialogIcon.Error) == DialogResult.Retry)
                    {
                        RemoveLocks(aEnvironment, aLockModel);
                    }
                }
                else
                {
                    // Only a success reloads the cards from the database.
                    MessageNotify.Show(ProLocalization.resMan.GetString("LockRemovedSuccessfully"), NotifyType.Information, GartetixDefs.MainForm, 5000);
                    RefreshData();
                }

                // When embedded rather than in full mode, other views are told to refresh
                // projects, addresses and cockpit data. This also runs after a failure that the
                // user did not retry.
                if (!_fullMode)
                {
                    NotificationCenter.SendNotification("NotificationUpdateProjectsGridView", new Notification(this, 0));
                    NotificationCenter.SendNotification("NotificationRefreshAddresses", new Notification(this, new AddressRefreshMessage()));
                    NotificationCenter.SendNotification("NotificationRefreshCockpitData_", new Notification(this));
                }
            }
        }

        /// <summary>
        /// Deletes every report-collection, folder and project lock carrying the model's Guid and
        /// builds a log text. It then commits, changes the licence back for the remembered user and
        /// writes the work and error logs. If no rows match, lUserID stays 0 and the log text stays
        /// empty.
        /// </summary>
        private void RemoveLocksTask(CurrentUserEnvironment aEnvironment, LaptopLockModel aLockModel, Entities aContext)
        {
            using (var lTransaction = aContext.Database.BeginTransaction())
            {
                // Set once the deletes are committed: a committed transaction is not rolled back.
                bool lCommitted = false;
                try
                {
                    string lInformationWriteText = "";
                    int lUserID = 0;

                    // ReportCollections
                    var lReportCollectionLocks = aContext.ReportCollectionLocks.Where(s => s.Guid == aLockModel.CheckOutGuid).ToList();
                    foreach (var lReportCollectionLock in lReportCollectionLocks)
                    {
                        // Each lock appends one newline-terminated line holding its LockID, PCName
                        // and short lock date.
                        lInformationWriteText = $"{lInformationWriteText}ReportCollectionID: {lReportCollectionLock.LockID} By: {lReportCollectionLock.PCName} On: {lReportCollectionLock.LockDate.ToShortDateString()}\n";
                        // Overwritten for each lock, so the last lock read decides whose licence
                        // is changed back. Projects are read last.
                        lUserID = lReportCollectionLock.UserID;
                    }
                    aContext.ReportCollectionLocks.RemoveRange(lReportCollectionLocks);

                    // Folders
                    var lFolderLocks = aContext.FolderLocks.Where(s => s.Guid == aLockModel.CheckOutGuid).ToList();
                    foreach (var lFolderLock in lFolderLocks)
                    {
                        lInformationWriteText = $"{lInformationWriteText}FolderID: {lFolderLock.LockID} By: {lFolderLock.PCName} On: {lFolderLock.LockDate.ToShortDateString()}\n";
                        lUserID = lFolderLock.UserID;
                    }
                    aContext.FolderLocks.RemoveRange(lFolderLocks);

                    // Projects
                    var lProjectLocks = aContext.ProjectLocks.Where(s => s.Guid == aLockModel.CheckOutGuid).ToList();
                    foreach (var lProjectLock in lProjectLocks)
                    {
                        lInformationWriteText = $"{lInformationWriteText}ProjectID: {lProjectLock.LockID} By: {lProjectLock.PCName} On: {lProjectLock.LockDate.ToShortDateString()}\n";
                        lUserID = lProjectLock.UserID;
                    }
                    aContext.ProjectLocks.RemoveRange(lProjectLocks);

                    // SaveChanges sends all three RemoveRange deletes inside the open transaction,
                    // and CommitAndDispose then ends it.
                    aContext.SaveChanges();
                    aContext.CommitAndDispose(lTransaction);
                    lCommitted = true;

                    // Runs after the commit. If this step or the logging throws, the catch runs
                    // with the deletes already saved, and lCommitted prevents a rollback.
                    LicenceStaticTools.ChangeLicenceBackFromLaptopMode(aContext, lUserID, true);

                    WorkLogger.Instance.Log(aEnvironment, aContext, WorkLogModule.AdminTools, WorkLogMethod.Delete, $"User: {aEnvironment.CurrentUser.UserID} - {aEnvironment.CurrentUser.UserName} From: {Environment.MachineName} removed the following Locks:\n {lInformationWriteText}");
                    aEnvironment.Log(ErrorLogLevel.Information, this, $"User: {aEnvironment.CurrentUser.UserID} - {aEnvironment.CurrentUser.UserName} From: {Environment.MachineName} removed the following Locks:\n {lInformationWriteText}");
                    _asyncReturnValue = true;
                }
                catch (Exception lExc)
                {
                    // Any exception is logged and reported through _asyncReturnValue instead of
                    // being rethrown, since the caller only waits on the task.
                    aEnvironment.Log(ErrorLogLevel.Error, this, "Could not remove Locks on selected Data.", lExc);
                    if (lTransaction != null && !lCommitted)
                    {
                        lTransaction.Rollback();
                        lTransaction.Dispose();
                    }
                    _asyncReturnValue = false;
                }
                // Runs after both success and failure: it calls Lock.ClearLocks and reloads the
                // current user's rights.
                Lock.ClearLocks();
                RightsManager.LoadCurrentUserRights(aEnvironment, false, true);
            }
        }

        /// <summary>
        /// Keeps the dependent controls in step with the active check item. The default item is
        /// enabled, and the users grid and splitter are shown, only while mobile mode is active.
        /// The default item's caption names its current checked state.
        /// </summary>
        private void SetMobileModeControls()
        {
            // Without full mode the users grid stays hidden, as SetMode left it.
            if (_fullMode && !RightsManager.IsHostingUser && !RightsManager.IsLocalDatabase)
            {
                barCheckItemOfflineModeDefaultSetting.Enabled = barCheckItemOfflineModeActive.Checked;
                layoutControlItemUsersMobile.Visibility = barCheckItemOfflineModeActive.Checked ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                splitterItemLocksUsers.Visibility = barCheckItemOfflineModeActive.Checked ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                string lSetText = string.Empty;

                if (barCheckItemOfflineModeDefaultSetting.Checked)
                {
                    lSetText = ProLocalization.resMan.GetString("MobileModeDefaultTrue");
                }
                else
                {
                    lSetText = ProLocalization.resMan.GetString("MobileModeDefaultFalse");
                }

                barCheckItemOfflineModeDefaultSetting.Caption = lSetText;
            }
        }

        /// <summary>
        /// Returns false for a null view, for a handle that yields no row, or for a row whose exact
        /// type is not User; the GetType comparison rejects derived types.
        /// </summary>
        private bool TryGetUserFromGridView(GridView aGridView, int aRowHandle, out User aValue)
        {
            aValue = null;

            if (aGridView != null)
            {
                object lUser = aGridView.GetRow(aRowHandle);

                if (lUser != null && lUser.GetType() == typeof(User))
                {
                    aValue = lUser as User;
                }
            }
            return aValue != null;
        }

        /// <summary>
        /// Called after the check item has already changed, so lActive holds the new value. It asks
        /// for confirmation, saves only the active flag, and restores the previous state when the
        /// user declines or the save fails.
        /// </summary>
        private void SaveSetting_OfflineModeActive()
        {
            bool lActive = barCheckItemOfflineModeActive.Checked;

            if (!_updating)
            {
                string lText = string.Empty;
                if (lActive)
                {
                    lText = ProLocalization.resMan.GetString("Notice_ActivateMobileMode");
                }
                else
                {
                    lText = ProLocalization.resMan.GetString("Notice_DeactivateMobileMode");
                }

                DialogResult lResult = MessageDialog.Show(lText, ProLocalization.resMan.GetString("MobileMode"), MessageBoxButtons.YesNo, MessageDialogIcon.Question);

                // Starts true, so a declined dialog is handled only by the lResult test below.
                bool lSettingSaved = true;

                if (lResult == DialogResult.Yes)
                {
                    using (Entities lContext = CurrentState.GetDefaultEntities(false))
                    {
                        // Passes null for the default, so only the active flag is given a value in
                        // this save.
                        lSettingSaved = SaveSetting_MobileMode(lContext, lActive, null);
                    }
                }

                // set the Button back to its original value, when saving was not possible or the change was not confirmed
                if (!(lSettingSaved) || lResult != DialogResult.Yes)
                {
                    // The flag guards the reverting assignment, which would otherwise raise
                    // CheckedChanged and ask again.
                    _updating = true;
                    barCheckItemOfflineModeActive.Checked = !lActive;
                    _updating = false;
                }
                // Runs on every unguarded call, so caption, enablement and visibility match the
                // final checked state.
                SetMobileModeControls();
            }
        }

        /// <summary>
        /// Works like SaveSetting_OfflineModeActive, but for the default flag. The null passed for
        /// the active flag gives only the default a value.
        /// </summary>
        private void SaveSetting_OfflineModeDefault()
        {
            bool lDefault = barCheckItemOfflineModeDefaultSetting.Checked;
            
            if (!_updating)
            {
                string lText = string.Empty;
                if (lDefault)
                {
                    lText = ProLocalization.resMan.GetString("Notice_MobileModeDefaultTrue");
                }
                else
                {
                    lText = ProLocalization.resMan.GetString("Notice_MobileModeDefaultFalse");
                }

                DialogResult lResult = MessageDialog.Show(lText, ProLocalization.resMan.GetString("MobileMode"), MessageBoxButtons.YesNo, MessageDialogIcon.Question);

                bool lSettingSaved = true;
                if (lResult == DialogResult.Yes)
                {
                    using (Entities lContext = CurrentState.GetDefaultEntities(false))
                    {
                        lSettingSaved = SaveSetting_MobileMode(lContext, null, lDefault);
                    }
                }

                // set the Button back to its original value, when saving was not possible or the change was not confirmed
                if (!(lSettingSaved) || lResult != DialogResult.Yes)
                {
                    _updating = true;
                    barCheckItemOfflineModeDefaultSetting.Checked = !lDefault;
                    _updating = false;
                }
                SetMobileModeControls();
            }
        }

        /// <summary>
        /// Wraps XControllerSave.SaveSetting_OfflineMode, shows an error dialog when it returns
        /// false, and passes the result on. Either argument may be null.
        /// </summary>
        private bool SaveSetting_MobileMode(Entities aContext, bool? aModeActive, bool? aModeDefault)
        {
            bool lSaved = XControllerSave.SaveSetting_OfflineMode(RightsManager.UserEnvironment, aModeActive, aModeDefault, aContext);

            if (!lSaved)
            {
                MessageDialog.Show(ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), 
                                   ProLocalization.resMan.GetString("MobileMode"), MessageBoxButtons.OK, MessageDialogIcon.Error);
            }

            return lSaved;
        }

        /// <summary>
        /// Saves the user's OfflineModeAvailable through an UnsavedChanges_User that carries only
        /// that value. It is skipped while _updating is set or when the user is null.
        /// </summary>
        private void Save_UserOfflineModeAvailable(User aUser)
        {
            if (!_updating && aUser != null)
            {
                bool lSaved = true;

                using (Entities lContext = CurrentState.GetDefaultEntities(false))
                {
                    var lUser = new Data.UnsavedChanges.UnsavedChanges_User();
                    lUser.OfflineModeAvailable = aUser.OfflineModeAvailable;
                    Status_UserSaving lResult = default;

                    if (!XControllerSave.SaveUser(RightsManager.UserEnvironment, aUser.UserID, lUser, lContext, out lResult))
                    {
                        lSaved = false;
                        MessageDialog.Show(ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), ProLocalization.resMan.GetString("MobileMode"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                    }
                }

                // set the value back to its original value, when saving was not possible
                if (!(lSaved))
                {
                    _updating = true;
                    var lUserFound = _userList.FirstOrDefault(s => s.UserID == aUser.UserID);
                    // Reverts the list entry by inverting the nullable value: true becomes false,
                    // false becomes true, and null stays null, which the grayed check box can
                    // display.
                    lUserFound.OfflineModeAvailable = aUser.OfflineModeAvailable.HasValue ? !aUser.OfflineModeAvailable : null;
                    _updating = false;
                }
                SetMobileModeControls();
            }
        }

        // eventhandlers
        // ribbon
        private void ribbonControl_Merge(object sender, RibbonMergeEventArgs e) => ribbonControl.StatusBar.MergeStatusBar(e.MergeOwner.StatusBar);
        /// <summary>
        /// Both check items land here on every CheckedChanged, including programmatic ones, which
        /// is why the save methods test _updating.
        /// </summary>
        private void barCheckItemOfflineModeActive_CheckedChanged(object sender, ItemClickEventArgs e) => SaveSetting_OfflineModeActive();
        private void barCheckItemOfflineModeDefaultSetting_CheckedChanged(object sender, ItemClickEventArgs e) => SaveSetting_OfflineModeDefault();
        private void barButtonItemRefresh_ItemClick(object sender, ItemClickEventArgs e) => RefreshData();
        /// <summary>
        /// Both the collapse and expand loops walk 0 to DataRowCount - 1 as row handles. The guard
        /// skips them when there are no cards.
        /// </summary>
        private void barButtonItemCollapseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_locksTable != null && _locksTable.Any())
            {
                for (int i = 0; i < layoutViewLaptopCheckOuts.DataRowCount; i++)
                {
                    layoutViewLaptopCheckOuts.CollapseCard(i);
                }
            }
        }

        private void barButtonItemExpandAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_locksTable != null && _locksTable.Any())
            {
                for (int i = 0; i < layoutViewLaptopCheckOuts.DataRowCount; i++)
                {
                    layoutViewLaptopCheckOuts.ExpandCard(i);
                }
            }
        }

        /// <summary>
        /// Card-view version of TryGetUserFromGridView for a given row handle. The overload below
        /// reads the focused row instead.
        /// </summary>
        private bool TryGetLaptopLockModelFromLayoutView(LayoutView aLayoutView, int aRowHandle, out LaptopLockModel aLock)
        {
            aLock = null;

            if (aLayoutView != null)
            {
                object lCheckOut = aLayoutView.GetRow(aRowHandle);

                if (lCheckOut != null && lCheckOut.GetType() == typeof(LaptopLockModel))
                {
                    aLock = lCheckOut as LaptopLockModel;
                }
            }
            return aLock != null;
        }
        private bool TryGetLaptopLockModelFromLayoutView(LayoutView aLayoutView, out LaptopLockModel aLock)
        {
            aLock = null;

            if (aLayoutView != null)
            {
                object lCheckOut = aLayoutView.GetFocusedRow();

                if (lCheckOut != null && lCheckOut.GetType() == typeof(LaptopLockModel))
                {
                    aLock = lCheckOut as LaptopLockModel;
                }
            }
            return aLock != null;
        }

        /// <summary>
        /// Replaces each card's caption with the localized prefix, the checked-out-by text and the
        /// short check-out date. Rows that are not a LaptopLockModel keep the default caption.
        /// </summary>
        private void layoutViewLaptopCheckOuts_CustomDrawCardCaption(object sender, LayoutViewCustomDrawCardCaptionEventArgs e)
        {
            if (TryGetLaptopLockModelFromLayoutView(layoutViewLaptopCheckOuts, e.RowHandle, out LaptopLockModel lLockChangeModel))
            {
                e.CardCaption = $"{ProLocalization.resMan.GetString("LaptopCheckOut")}: {lLockChangeModel.CheckOutBy} - {lLockChangeModel.CheckOutDate.ToShortDateString()}";
            }
        }
        /// <summary>
        /// PostEditor writes the check edit's new state into the bound User before it is read;
        /// without it the save would see the old value.
        /// </summary>
        private void repositoryItemCheckEditOfflineMode_CheckStateChanged(object sender, EventArgs e)
        {
            gridViewMobileMode.PostEditor();

            if (TryGetUserFromGridView(gridViewMobileMode, gridViewMobileMode.FocusedRowHandle, out User lUser))
            {
                Save_UserOfflineModeAvailable(lUser);
            }
        }

        private void repositoryItemLookUpEditCheckedOutData_BeforePopup(object sender, EventArgs e)
        {
        }

        private void repositoryItemLookUpEditCheckedOutData_BeforeShowMenu(object sender, DevExpress.XtraEditors.Controls.BeforeShowMenuEventArgs e)
        {
        }

        /// <summary>
        /// Takes the model from the card that has focus, not from the sender's row handle.
        /// </summary>
        private void repositoryItemButtonEditRemoveLocks_Click(object sender, EventArgs e)
        {
            if (TryGetLaptopLockModelFromLayoutView(layoutViewLaptopCheckOuts, out LaptopLockModel lLockChangeModel))
            {
                RemoveLocks(RightsManager.UserEnvironment, lLockChangeModel);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not when called with
            // disposing false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The locks grid shows cards with fields bound to CheckOutBy,
        /// CheckOutDate, CheckOutOnDevice and CheckOutDataAsString, plus a remove button. The users
        /// grid binds UserName, FullName and a three-state OfflineModeAvailable check. A splitter
        /// separates the two grids, and the method also creates the ribbon items and wires their
        /// events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminControls_LaptopLocks));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemCheckOutCount = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItemCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemOfflineModeActive = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemOfflineModeDefaultSetting = new DevExpress.XtraBars.BarCheckItem();
            this.ribbonPageLaptopManagement = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupOfflineMode = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageOfflineMobile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.layoutControlRoot = new DevExpress.XtraLayout.LayoutControl();
            this.gridControlUsersMobile = new DevExpress.XtraGrid.GridControl();
            this.gridViewMobileMode = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUserFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUserOfflineMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEditMobileMode = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridControlLocks = new DevExpress.XtraGrid.GridControl();
            this.layoutViewLaptopCheckOuts = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.layoutViewColumnCheckOutDate = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewColumnCheckOutBy = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewColumnProjectCheckOutOnDevice = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn3 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewColumnCheckOutData = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemMemoEditCheckedOutData = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.layoutViewField_layoutViewColumn4 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewColumnRemoveLocks = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemButtonEditRemoveLocks = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.layoutViewField_layoutViewColumn5 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.repositoryItemLookUpEditCheckedOutData = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemLaptopLocks = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUsersMobile = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItemLocksUsers = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).BeginInit();
            this.layoutControlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUsersMobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMobileMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditMobileMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewLaptopCheckOuts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditCheckedOutData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditRemoveLocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditCheckedOutData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLaptopLocks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUsersMobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItemLocksUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.ribbonControl.SearchEditItem,
            this.barButtonItemRefresh,
            this.barStaticItemCheckOutCount,
            this.barButtonItemCollapseAll,
            this.barButtonItemExpandAll,
            this.barCheckItemOfflineModeActive,
            this.barCheckItemOfflineModeDefaultSetting});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 7;
            this.ribbonControl.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageLaptopManagement});
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(950, 126);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl.Merge += new DevExpress.XtraBars.Ribbon.RibbonMergeEventHandler(this.ribbonControl_Merge);
            // 
            // barButtonItemRefresh
            // 
            this.barButtonItemRefresh.Caption = "Refresh Locks";
            this.barButtonItemRefresh.Id = 1;
            this.barButtonItemRefresh.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemRefresh.ImageOptions.SvgImage")));
            this.barButtonItemRefresh.Name = "barButtonItemRefresh";
            this.barButtonItemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
            // 
            // barStaticItemCheckOutCount
            // 
            this.barStaticItemCheckOutCount.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItemCheckOutCount.Caption = "Current CheckOuts: 1";
            this.barStaticItemCheckOutCount.Id = 2;
            this.barStaticItemCheckOutCount.Name = "barStaticItemCheckOutCount";
            // 
            // barButtonItemCollapseAll
            // 
            this.barButtonItemCollapseAll.Caption = "Collapse all Cards";
            this.barButtonItemCollapseAll.Id = 3;
            this.barButtonItemCollapseAll.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemCollapseAll.ImageOptions.SvgImage")));
            this.barButtonItemCollapseAll.Name = "barButtonItemCollapseAll";
            this.barButtonItemCollapseAll.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCollapseAll_ItemClick);
            // 
            // barButtonItemExpandAll
            // 
            this.barButtonItemExpandAll.Caption = "Expand all Cards";
            this.barButtonItemExpandAll.Id = 4;
            this.barButtonItemExpandAll.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemExpandAll.ImageOptions.SvgImage")));
            this.barButtonItemExpandAll.Name = "barButtonItemExpandAll";
            this.barButtonItemExpandAll.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExpandAll_ItemClick);
            // 
            // barCheckItemOfflineModeActive
            // 
            this.barCheckItemOfflineModeActive.Caption = "Mobile Mode Active";
            this.barCheckItemOfflineModeActive.Id = 5;
            this.barCheckItemOfflineModeActive.ImageOptions.SvgImage = Resources.SvgResources.MobileMode;
            this.barCheckItemOfflineModeActive.Name = "barCheckItemMobileModeActive";
            this.barCheckItemOfflineModeActive.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemOfflineModeActive_CheckedChanged);
            // 
            // barCheckItemOfflineModeDefaultSetting
            // 
            this.barCheckItemOfflineModeDefaultSetting.Caption = "Default Set to: Active";
            this.barCheckItemOfflineModeDefaultSetting.Id = 6;
            this.barCheckItemOfflineModeDefaultSetting.ImageOptions.SvgImage = Resources.SvgResources.MobileModeUserSet;
            this.barCheckItemOfflineModeDefaultSetting.Name = "barCheckItemMobileModeDefaultSetting";
            this.barCheckItemOfflineModeDefaultSetting.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemOfflineModeDefaultSetting_CheckedChanged);
            // 
            // ribbonPageLaptopManagement
            // 
            this.ribbonPageLaptopManagement.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupOfflineMode,
            this.ribbonPageOfflineMobile});
            this.ribbonPageLaptopManagement.Name = "ribbonPageLaptopManagement";
            this.ribbonPageLaptopManagement.Text = "Laptop Management";
            // 
            // ribbonPageGroupOfflineMode
            // 
            this.ribbonPageGroupOfflineMode.ItemLinks.Add(this.barCheckItemOfflineModeActive);
            this.ribbonPageGroupOfflineMode.ItemLinks.Add(this.barCheckItemOfflineModeDefaultSetting);
            this.ribbonPageGroupOfflineMode.Name = "ribbonPageGroupMobileMode";
            this.ribbonPageGroupOfflineMode.Text = "Mobile Mode";
            // 
            // ribbonPageOfflineMobile
            // 
            this.ribbonPageOfflineMobile.ItemLinks.Add(this.barButtonItemRefresh);
            this.ribbonPageOfflineMobile.ItemLinks.Add(this.barButtonItemCollapseAll);
            this.ribbonPageOfflineMobile.ItemLinks.Add(this.barButtonItemExpandAll);
            this.ribbonPageOfflineMobile.Name = "ribbonPageGroupMobile";
            this.ribbonPageOfflineMobile.Text = "Mobile Locks";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.AutoUpdateMergedBars = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItemCheckOutCount);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 567);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(950, 27);
            // 
            // layoutControlRoot
            // 
            this.layoutControlRoot.Controls.Add(this.gridControlUsersMobile);
            this.layoutControlRoot.Controls.Add(this.gridControlLocks);
            this.layoutControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlRoot.Location = new System.Drawing.Point(0, 126);
            this.layoutControlRoot.Name = "layoutControlRoot";
            this.layoutControlRoot.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1064, 291, 650, 440);
            this.layoutControlRoot.Root = this.Root;
            this.layoutControlRoot.Size = new System.Drawing.Size(950, 468);
            this.layoutControlRoot.TabIndex = 1;
            this.layoutControlRoot.Text = "layoutControl1";
            // 
            // gridControlUsersMobile
            // 
            this.gridControlUsersMobile.Location = new System.Drawing.Point(687, 12);
            this.gridControlUsersMobile.MainView = this.gridViewMobileMode;
            this.gridControlUsersMobile.MenuManager = this.ribbonControl;
            this.gridControlUsersMobile.Name = "gridControlUsersMobile";
            this.gridControlUsersMobile.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEditMobileMode});
            this.gridControlUsersMobile.ShowOnlyPredefinedDetails = true;
            this.gridControlUsersMobile.Size = new System.Drawing.Size(251, 444);
            this.gridControlUsersMobile.TabIndex = 5;
            this.gridControlUsersMobile.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMobileMode});
            // 
            // gridViewMobileMode
            // 
            this.gridViewMobileMode.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnUserName,
            this.gridColumnUserFullName,
            this.gridColumnUserOfflineMode});
            this.gridViewMobileMode.GridControl = this.gridControlUsersMobile;
            this.gridViewMobileMode.Name = "gridViewMobileMode";
            this.gridViewMobileMode.OptionsView.ShowAutoFilterRow = true;
            this.gridViewMobileMode.OptionsView.ShowDetailButtons = false;
            this.gridViewMobileMode.OptionsView.ShowGroupPanel = false;
            this.gridViewMobileMode.OptionsView.ShowIndicator = false;
            // 
            // gridColumnUserName
            // 
            this.gridColumnUserName.Caption = "User";
            this.gridColumnUserName.FieldName = "UserName";
            this.gridColumnUserName.Name = "gridColumnUserName";
            this.gridColumnUserName.OptionsColumn.AllowEdit = false;
            this.gridColumnUserName.Visible = true;
            this.gridColumnUserName.VisibleIndex = 0;
            // 
            // gridColumnUserFullName
            // 
            this.gridColumnUserFullName.Caption = "Fullname";
            this.gridColumnUserFullName.FieldName = "FullName";
            this.gridColumnUserFullName.Name = "gridColumnUserFullName";
            this.gridColumnUserFullName.OptionsColumn.AllowEdit = false;
            this.gridColumnUserFullName.Visible = true;
            this.gridColumnUserFullName.VisibleIndex = 1;
            // 
            // gridColumnUserOfflineMode
            // 
            this.gridColumnUserOfflineMode.Caption = "Offline Mode";
            this.gridColumnUserOfflineMode.ColumnEdit = this.repositoryItemCheckEditMobileMode;
            this.gridColumnUserOfflineMode.FieldName = "OfflineModeAvailable";
            this.gridColumnUserOfflineMode.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.gridColumnUserOfflineMode.MaxWidth = 32;
            this.gridColumnUserOfflineMode.Name = "gridColumnMobile";
            this.gridColumnUserOfflineMode.Visible = true;
            this.gridColumnUserOfflineMode.VisibleIndex = 2;
            this.gridColumnUserOfflineMode.Width = 32;
            // 
            // repositoryItemCheckEditMobileMode
            // 
            this.repositoryItemCheckEditMobileMode.AllowGrayed = true;
            this.repositoryItemCheckEditMobileMode.AutoHeight = false;
            this.repositoryItemCheckEditMobileMode.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox2003Custom;
            this.repositoryItemCheckEditMobileMode.Name = "repositoryItemCheckEditMobileMode";
            this.repositoryItemCheckEditMobileMode.CheckStateChanged += new System.EventHandler(this.repositoryItemCheckEditOfflineMode_CheckStateChanged);
            // 
            // gridControlLocks
            // 
            this.gridControlLocks.Location = new System.Drawing.Point(12, 12);
            this.gridControlLocks.MainView = this.layoutViewLaptopCheckOuts;
            this.gridControlLocks.MenuManager = this.ribbonControl;
            this.gridControlLocks.Name = "gridControlLocks";
            this.gridControlLocks.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditRemoveLocks,
            this.repositoryItemLookUpEditCheckedOutData,
            this.repositoryItemMemoEditCheckedOutData});
            this.gridControlLocks.ShowOnlyPredefinedDetails = true;
            this.gridControlLocks.Size = new System.Drawing.Size(661, 444);
            this.gridControlLocks.TabIndex = 4;
            this.gridControlLocks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.layoutViewLaptopCheckOuts});
            // 
            // layoutViewLaptopCheckOuts
            // 
            this.layoutViewLaptopCheckOuts.CardMinSize = new System.Drawing.Size(638, 89);
            this.layoutViewLaptopCheckOuts.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.layoutViewColumnCheckOutDate,
            this.layoutViewColumnCheckOutBy,
            this.layoutViewColumnProjectCheckOutOnDevice,
            this.layoutViewColumnCheckOutData,
            this.layoutViewColumnRemoveLocks});
            this.layoutViewLaptopCheckOuts.GridControl = this.gridControlLocks;
            this.layoutViewLaptopCheckOuts.Name = "layoutViewLaptopCheckOuts";
            this.layoutViewLaptopCheckOuts.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Horizontal;
            this.layoutViewLaptopCheckOuts.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialCards;
            this.layoutViewLaptopCheckOuts.OptionsView.ShowCardLines = false;
            this.layoutViewLaptopCheckOuts.OptionsView.ShowHeaderPanel = false;
            this.layoutViewLaptopCheckOuts.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Column;
            this.layoutViewLaptopCheckOuts.TemplateCard = this.layoutViewCard1;
            this.layoutViewLaptopCheckOuts.CustomDrawCardCaption += new DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCustomDrawCardCaptionEventHandler(this.layoutViewLaptopCheckOuts_CustomDrawCardCaption);
            // 
            // layoutViewColumnCheckOutDate
            // 
            this.layoutViewColumnCheckOutDate.Caption = "CheckOut Date";
            this.layoutViewColumnCheckOutDate.CustomizationCaption = "Date";
            this.layoutViewColumnCheckOutDate.FieldName = "CheckOutDate";
            this.layoutViewColumnCheckOutDate.LayoutViewField = this.layoutViewField_layoutViewColumn1;
            this.layoutViewColumnCheckOutDate.Name = "layoutViewColumnCheckOutDate";
            this.layoutViewColumnCheckOutDate.OptionsColumn.AllowEdit = false;
            // 
            // layoutViewField_layoutViewColumn1
            // 
            this.layoutViewField_layoutViewColumn1.EditorPreferredWidth = 212;
            this.layoutViewField_layoutViewColumn1.Location = new System.Drawing.Point(0, 24);
            this.layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
            this.layoutViewField_layoutViewColumn1.Size = new System.Drawing.Size(323, 24);
            this.layoutViewField_layoutViewColumn1.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layoutViewColumnCheckOutBy
            // 
            this.layoutViewColumnCheckOutBy.Caption = "Checked out by";
            this.layoutViewColumnCheckOutBy.FieldName = "CheckOutBy";
            this.layoutViewColumnCheckOutBy.LayoutViewField = this.layoutViewField_layoutViewColumn2;
            this.layoutViewColumnCheckOutBy.Name = "layoutViewColumnCheckOutBy";
            this.layoutViewColumnCheckOutBy.OptionsColumn.AllowEdit = false;
            // 
            // layoutViewField_layoutViewColumn2
            // 
            this.layoutViewField_layoutViewColumn2.EditorPreferredWidth = 212;
            this.layoutViewField_layoutViewColumn2.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_layoutViewColumn2.Name = "layoutViewField_layoutViewColumn2";
            this.layoutViewField_layoutViewColumn2.Size = new System.Drawing.Size(323, 24);
            this.layoutViewField_layoutViewColumn2.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layoutViewColumnProjectCheckOutOnDevice
            // 
            this.layoutViewColumnProjectCheckOutOnDevice.Caption = "CheckOut on Device";
            this.layoutViewColumnProjectCheckOutOnDevice.FieldName = "CheckOutOnDevice";
            this.layoutViewColumnProjectCheckOutOnDevice.LayoutViewField = this.layoutViewField_layoutViewColumn3;
            this.layoutViewColumnProjectCheckOutOnDevice.Name = "layoutViewColumnProjectCheckOutOnDevice";
            this.layoutViewColumnProjectCheckOutOnDevice.OptionsColumn.AllowEdit = false;
            // 
            // layoutViewField_layoutViewColumn3
            // 
            this.layoutViewField_layoutViewColumn3.EditorPreferredWidth = 151;
            this.layoutViewField_layoutViewColumn3.Location = new System.Drawing.Point(323, 0);
            this.layoutViewField_layoutViewColumn3.Name = "layoutViewField_layoutViewColumn3";
            this.layoutViewField_layoutViewColumn3.Size = new System.Drawing.Size(262, 24);
            this.layoutViewField_layoutViewColumn3.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layoutViewColumnCheckOutData
            // 
            this.layoutViewColumnCheckOutData.Caption = "Checked Out Data";
            this.layoutViewColumnCheckOutData.ColumnEdit = this.repositoryItemMemoEditCheckedOutData;
            this.layoutViewColumnCheckOutData.FieldName = "CheckOutDataAsString";
            this.layoutViewColumnCheckOutData.LayoutViewField = this.layoutViewField_layoutViewColumn4;
            this.layoutViewColumnCheckOutData.Name = "layoutViewColumnCheckOutData";
            this.layoutViewColumnCheckOutData.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemMemoEditCheckedOutData
            // 
            this.repositoryItemMemoEditCheckedOutData.Appearance.Options.UseTextOptions = true;
            this.repositoryItemMemoEditCheckedOutData.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.repositoryItemMemoEditCheckedOutData.Name = "repositoryItemMemoEditCheckedOutData";
            // 
            // layoutViewField_layoutViewColumn4
            // 
            this.layoutViewField_layoutViewColumn4.EditorPreferredWidth = 151;
            this.layoutViewField_layoutViewColumn4.Location = new System.Drawing.Point(323, 24);
            this.layoutViewField_layoutViewColumn4.Name = "layoutViewField_layoutViewColumn4";
            this.layoutViewField_layoutViewColumn4.Size = new System.Drawing.Size(262, 24);
            this.layoutViewField_layoutViewColumn4.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layoutViewColumnRemoveLocks
            // 
            this.layoutViewColumnRemoveLocks.Caption = "Remove Locks";
            this.layoutViewColumnRemoveLocks.ColumnEdit = this.repositoryItemButtonEditRemoveLocks;
            this.layoutViewColumnRemoveLocks.LayoutViewField = this.layoutViewField_layoutViewColumn5;
            this.layoutViewColumnRemoveLocks.Name = "layoutViewColumnRemoveLocks";
            this.layoutViewColumnRemoveLocks.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.layoutViewColumnRemoveLocks.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemButtonEditRemoveLocks
            // 
            editorButtonImageOptions1.SvgImage = Resources.SvgResources.RemoveLocks;
            editorButtonImageOptions1.SvgImageSize = new System.Drawing.Size(32, 32);
            this.repositoryItemButtonEditRemoveLocks.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEditRemoveLocks.Name = "repositoryItemButtonEditRemoveLocks";
            this.repositoryItemButtonEditRemoveLocks.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEditRemoveLocks.Click += new System.EventHandler(this.repositoryItemButtonEditRemoveLocks_Click);
            // 
            // layoutViewField_layoutViewColumn5
            // 
            this.layoutViewField_layoutViewColumn5.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutViewField_layoutViewColumn5.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutViewField_layoutViewColumn5.EditorPreferredWidth = 31;
            this.layoutViewField_layoutViewColumn5.Location = new System.Drawing.Point(585, 0);
            this.layoutViewField_layoutViewColumn5.Name = "layoutViewField_layoutViewColumn5";
            this.layoutViewField_layoutViewColumn5.Size = new System.Drawing.Size(35, 48);
            this.layoutViewField_layoutViewColumn5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_layoutViewColumn5.TextVisible = false;
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "CheckOut";
            this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_layoutViewColumn2,
            this.layoutViewField_layoutViewColumn5,
            this.layoutViewField_layoutViewColumn1,
            this.layoutViewField_layoutViewColumn3,
            this.layoutViewField_layoutViewColumn4});
            this.layoutViewCard1.Name = "layoutViewCard1";
            this.layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
            this.layoutViewCard1.Text = "TemplateCard";
            // 
            // repositoryItemLookUpEditCheckedOutData
            // 
            this.repositoryItemLookUpEditCheckedOutData.AutoHeight = false;
            editorButtonImageOptions2.SvgImage = Resources.SvgResources.RemoveLocks;
            this.repositoryItemLookUpEditCheckedOutData.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemLookUpEditCheckedOutData.Name = "repositoryItemLookUpEditCheckedOutData";
            this.repositoryItemLookUpEditCheckedOutData.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemLookUpEditCheckedOutData.BeforePopup += new System.EventHandler(this.repositoryItemLookUpEditCheckedOutData_BeforePopup);
            this.repositoryItemLookUpEditCheckedOutData.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.repositoryItemLookUpEditCheckedOutData_BeforeShowMenu);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemLaptopLocks,
            this.layoutControlItemUsersMobile,
            this.splitterItemLocksUsers});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(950, 468);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemLaptopLocks
            // 
            this.layoutControlItemLaptopLocks.Control = this.gridControlLocks;
            this.layoutControlItemLaptopLocks.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemLaptopLocks.Name = "layoutControlItemLaptopLocks";
            this.layoutControlItemLaptopLocks.Size = new System.Drawing.Size(665, 448);
            this.layoutControlItemLaptopLocks.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLaptopLocks.TextVisible = false;
            // 
            // layoutControlItemUsersMobile
            // 
            this.layoutControlItemUsersMobile.Control = this.gridControlUsersMobile;
            this.layoutControlItemUsersMobile.Location = new System.Drawing.Point(675, 0);
            this.layoutControlItemUsersMobile.Name = "layoutControlItemUsersMobile";
            this.layoutControlItemUsersMobile.Size = new System.Drawing.Size(255, 448);
            this.layoutControlItemUsersMobile.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUsersMobile.TextVisible = false;
            // 
            // splitterItemLocksUsers
            // 
            this.splitterItemLocksUsers.AllowHotTrack = true;
            this.splitterItemLocksUsers.Location = new System.Drawing.Point(665, 0);
            this.splitterItemLocksUsers.Name = "splitterItemLocksUsers";
            this.splitterItemLocksUsers.Size = new System.Drawing.Size(10, 448);
            // 
            // AdminControls_LaptopLocks
            // 
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.layoutControlRoot);
            this.Controls.Add(this.ribbonControl);
            this.Name = "AdminControls_LaptopLocks";
            this.Size = new System.Drawing.Size(950, 594);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).EndInit();
            this.layoutControlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUsersMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMobileMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditMobileMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewLaptopCheckOuts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEditCheckedOutData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditRemoveLocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditCheckedOutData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLaptopLocks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUsersMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItemLocksUsers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageLaptopManagement;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageOfflineMobile;
        private DevExpress.XtraLayout.LayoutControl layoutControlRoot;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControlLocks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLaptopLocks;
        /// <summary>
        /// Card view over _locksTable. The collapse, expand and caption handlers all work on it.
        /// </summary>
        private DevExpress.XtraGrid.Views.Layout.LayoutView layoutViewLaptopCheckOuts;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnCheckOutDate;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnCheckOutBy;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnProjectCheckOutOnDevice;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnCheckOutData;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnRemoveLocks;
        /// <summary>
        /// Remove button shown on each card. Its Click starts RemoveLocks for the focused card.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditRemoveLocks;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditCheckedOutData;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefresh;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// Shows the check-out count that FillControls writes.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem barStaticItemCheckOutCount;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCollapseAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExpandAll;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditCheckedOutData;
        /// <summary>
        /// Its Checked value drives SetMobileModeControls and is read back as the new setting in
        /// SaveSetting_OfflineModeActive.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItemOfflineModeActive;
        private DevExpress.XtraBars.BarCheckItem barCheckItemOfflineModeDefaultSetting;
        private DevExpress.XtraGrid.GridControl gridControlUsersMobile;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMobileMode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserOfflineMode;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn2;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn3;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn4;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn5;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupOfflineMode;
        /// <summary>
        /// Hidden by SetMode and switched by SetMobileModeControls together with the splitter.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUsersMobile;
        private DevExpress.XtraLayout.SplitterItem splitterItemLocksUsers;
        /// <summary>
        /// Allows the grayed state, so a null OfflineModeAvailable can be shown. Its
        /// CheckStateChanged saves the focused user.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditMobileMode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserFullName;
    }
}
