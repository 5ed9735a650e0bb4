/*
 * Shows an administration panel with two halves: on the left, active user groups and their
 * notification setting; on the right, the address rows (companies and employees) a selected user
 * watches. The constructor loads the data once into three cached lists and binds them. After that,
 * every edit is written to the database straight away: a changed notification setting goes through
 * SaveNotificationSystemSettingForUser, and a ticked or cleared address goes through
 * CheckEntityIsUser and then SaveUserTaskWatchItem. SetUserIsEntityChecks rebuilds the address
 * grid from the cached user's TaskWatchItems. It runs under the _updating flag, so the grid
 * changes it makes itself do not trigger the save handlers again.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using Gartetix.GartetixX.Controls;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Data.UnsavedChanges;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Message;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using static Gartetix.GartetixX.Data.RightsManager;

namespace Gartetix.GartetixX.AdminTools
{
    public partial class AdminControls_NotificationsAndOwnerships : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Status callback. It gets Changing before each database write, Online when the write
        /// ends, and Injected when a notification setting could not be saved.
        /// </summary>
        private Func<DatabaseAvailability, bool> _setDatabaseIcon = null;
        /// <summary>
        /// Active, non-deleted groups ordered by name. They are loaded with UsersInThisGroup
        /// included so the members stay readable after the context is disposed.
        /// </summary>
        private List<User> _groupsForNotification = null;		
		/// <summary>
		/// Active, non-group, non-system users with their TaskWatchItems. After a save, an entry is
		/// replaced by a freshly loaded copy, and that copy may be null if the user no longer
		/// matches the query.
		/// </summary>
		private List<User> _availableUser = new List<User>();
        /// <summary>
        /// The address rows shared by the ownership grid and the address lookup.
        /// SetUserIsEntityChecks overwrites their Check and BindingIsVisible on every run.
        /// </summary>
        private List<GridItemAddress> _gridItemAddresses = new List<GridItemAddress>();

        /// <summary>
        /// The entry of _availableUser for the logged-in user. It is null when that user is
        /// inactive, a group or a system user, and then no address grid is built at start-up.
        /// </summary>
        private User _currentUser;

        /// <summary>
        /// Set while the code itself changes grid values or the selected user. Every handler that
        /// saves or rebuilds returns early while it is true.
        /// </summary>
        private bool _updating = false;

        /// <summary>
        /// Column filter applied to the address grid so that only rows with BindingIsVisible set to
        /// true are shown; this is how the text filter hides rows.
        /// </summary>
        private ColumnFilterInfo _bindingIsVisibleAssigned = new ColumnFilterInfo("[BindingIsVisible]='true'");
        private ColumnFilterInfo _bindingIsVisibleAvailable = new ColumnFilterInfo("[BindingIsVisible]='true'");

        /// <summary>
        /// InitializeLanguage and InitializeControls need the controls to exist, so they run after
        /// InitializeComponent. The callback is stored before LoadData because the later save
        /// handlers call it.
        /// </summary>
        public AdminControls_NotificationsAndOwnerships(Func<DatabaseAvailability, bool> aSetDatabaseIcon = null)
        {
            InitializeComponent();

            InitializeLanguage();
            InitializeControls();

            _setDatabaseIcon = aSetDatabaseIcon;

            LoadData();
            FillControls();
        }

        #region Init
        /// <summary>
        /// Replaces the design-time captions with localized strings.
        /// </summary>
        private void InitializeLanguage()
        {
            //RibbonPage + RibbonPageGroup
            ribbonPageNotificationsAndOwnership.Text = ProLocalization.resMan.GetString("NotificationsAndOwnership");
            ribbonPageGroupOwnership.Text = ProLocalization.resMan.GetString("Ownership");

            //BarButtonItems
            barButtonItemShowOnlyAssignedAddress.Caption = ProLocalization.resMan.GetString("ShowOnlyAssignedUserWithOwner");
            // The caption names the tab the button switches to. The unassigned-users tab is shown
            // first, so the caption starts out naming the assigned-to-address view.
            barButtonItemSwitchViewAssignedUsers.Caption = string.Format("{0}: {1}", ProLocalization.resMan.GetString("SwitchViewTo"), ProLocalization.resMan.GetString("AssignedToAddress")); 
                      
            //LayoutControlGroup
            //Notifications - Reminder
            layoutControlGroupUsersNotificationSetting.Text = ProLocalization.resMan.GetString("NotificationSettings");

            //NotificationsAndOwnValues
            gridColumnNotificationSettingGroupName.Caption = ProLocalization.resMan.GetString("GroupName");
            gridColumnNotificationSystemSetting.Caption = ProLocalization.resMan.GetString("Setting");

            //Ownership
            layoutControlGroupOwnership.Text = ProLocalization.resMan.GetString("Ownership");
            
            layoutControlGroupAddressAssignedToUsers.Text = ProLocalization.resMan.GetString("AssignedToAddress");
            layoutControlGroupUnassignedUsers.Text = ProLocalization.resMan.GetString("UnassignedUserNames");
            layoutControlItemSelectAddress.Text = ProLocalization.resMan.GetString("Address");
            gridLookUpEditSelectAddressForAssignedUsers.Properties.NullText = ProLocalization.resMan.GetString("SelectAddress");
            gridColumnUnassignedUserName.Caption = ProLocalization.resMan.GetString("UserName");

            //TOOLTIPS
            ToolTipHelper.SuperToolTip(ProLocalization.resMan.GetString("Watchlist"), ProLocalization.resMan.GetString("TTManageMyselfUserSelect"), gridLookUpEditUsers);
        }

        /// <summary>
        /// Attaching the BindingIsVisible filter here means every rebuild only has to set flags on
        /// the rows.
        /// </summary>
        private void InitializeControls()
        {
            
            //ColumnFilterInfos
            gridViewAddressToUser.Columns["BindingIsVisible"].FilterInfo = _bindingIsVisibleAssigned;

            // SetLayout for AdminContent
            tabbedControlGroupAdminViews.ShowTabHeader = DefaultBoolean.False;
            // The tab headers are hidden, so the ribbon toggle is the only way to change tabs.
            tabbedControlGroupAdminViews.SelectedTabPage = layoutControlGroupTabUnassignedUsers;
        }
        #endregion Init

        /// <summary>
        /// Loads all three lists and the unassigned-users grid inside one context. It does not
        /// rebind any controls; FillControls does that. If any query fails, the whole control is
        /// disabled rather than left half loaded.
        /// </summary>
        public void LoadData()
        {
            try
            {
                using (Entities lContext = CurrentState.GetDefaultEntities(false))
                {
                    _groupsForNotification = lContext.Users
                        .Include(s => s.UsersInThisGroup)
                        .Where(s => s.IsGroup && !s.IsDeleted && s.IsActive)
                        .OrderBy(s => s.UserName).ToList();

                    #region User and Address Loads
                    _gridItemAddresses = GridItemAddress.GetInvolvedCompaniesAndEmployees(lContext);

                    // TaskWatchItems are included because SetUserIsEntityChecks reads them after
                    // this context has been disposed.
                    _availableUser = lContext.Users.Include(s => s.TaskWatchItems)
                      .Where(s => s.IsActive && !s.IsGroup && !s.IsSystemUser)
                      .ToList();

                    // The user is matched by UserID, so the selected object is the one held in
                    // _availableUser.
                    _currentUser = _availableUser.FirstOrDefault(s => s.UserID == UserEnvironment.CurrentUser.UserID);
                    #endregion

                    // Called while lContext is still open, because the refresh queries through it.
                    RefreshUsersNotAssignedAddresses(lContext);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, string.Format("Error while loading Data."), ex);
                MessageDialog.Show(ProLocalization.resManError.GetString("Error_NotificationsAndOwnership_LoadingData"), ProLocalization.resMan.GetString("DefaultProjectCollection"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                // Disabling the control stops any edit from working on lists that are partly or
                // wholly unloaded.
                Enabled = false;
            }
        }

        /// <summary>
        /// Binds the cached lists to the controls. The explicit call builds the address grid for
        /// the preselected user; with a null user the grid stays unbound.
        /// </summary>
        private void FillControls()
        {
            gridControlUsersNotificationSetting.DataSource = _groupsForNotification;
            gridLookUpEditUsers.Properties.DataSource = _availableUser;
            gridLookUpEditUsers.EditValue = _currentUser;
            SetUserIsEntityChecks(_currentUser);
            
        }

        private bool SaveData()
        {
            return true;
        }
        /// <summary>
        /// Builds an UnsavedChanges_User that carries only the new NotificationSystemSetting and
        /// hands it to SaveUser with a context of its own. The method returns false when SaveUser
        /// reports failure; the detailed status is discarded.
        /// </summary>
        private bool SaveNotificationSystemSettingForUser(int aUserId, GartetixNotificationSystemSetting aSetting)
        {
            bool lResult = true;

            var lSaveUser = new UnsavedChanges_User();
            lSaveUser.NotificationSystemSetting = aSetting;

            Status_UserSaving lStatus;
            using (Entities lContext = CurrentState.GetDefaultEntities(false))
            {
                if (!XControllerSave.SaveUser(UserEnvironment, aUserId, lSaveUser, lContext, out lStatus))
                {
                    lResult = false;
                }
            }

            return lResult;
        }

        /// <summary>
        /// Recomputes BindingIsVisible and Check for every address row for aUser. Visibility comes
        /// from the filter text. A row is checked when the user has a matching watch item with
        /// EntityIsUser set, of type CompanyUserIsContent or EmployeeUserIsContent.
        /// </summary>
        private void SetUserIsEntityChecks(User aUser)
        {
            if (aUser != null)
            {
                // Prefers the copy in _availableUser, which holds the latest watch items after a
                // save or reload. The ?. skips entries that a reload left null, and when nothing
                // matches the argument itself is used.
                aUser = _availableUser.FirstOrDefault(s => s?.UserID == aUser.UserID) ?? aUser;
                _updating = true;
                gridControlSelectAddressToUser.BeginUpdate();
                try
                {
                    // An empty or whitespace-only filter leaves lFilter empty, and every row is
                    // then shown. The filter is lowercased so that the Contains checks ignore
                    // case.
                    string lFilter = string.Empty;
                    // IDs of companies that matched the filter, so that employees of those
                    // companies are shown even when their own text does not match.
                    var lCompanyIds = new HashSet<int>();

                    if (textEditFilterAssign.EditValue != null && !string.IsNullOrWhiteSpace(textEditFilterAssign.EditValue.ToString()))
                    {
                        lFilter = textEditFilterAssign.EditValue.ToString().ToLower();
                    }

                    foreach (var lGridItem in _gridItemAddresses)
                    {
                        // The row is reset first, so a match from an earlier filter or an earlier
                        // user cannot carry over.
                        lGridItem.Check = false;
                        lGridItem.BindingIsVisible = false;

                        if (!string.IsNullOrWhiteSpace(lFilter))
                        {
                            //Company in Filter
                            if (lGridItem.WatchEntityType == TaskEntityType.Employee && lCompanyIds.Contains(((Employee)lGridItem.Entity).CompanyID) || 
                                   (!lGridItem.BindingIsVisible && lGridItem.Short.ToLower().Contains(lFilter) || lGridItem.Long.ToLower().Contains(lFilter)))
                            {
                                // Example with filter "ab": a company whose Short is "Abc"
                                // matches, and its ID is added. An employee of that company then
                                // becomes visible through lCompanyIds even if its own Short and
                                // Long do not contain "ab".
                                lGridItem.BindingIsVisible = true;
                                if (lGridItem.WatchEntityType == TaskEntityType.Company)
                                {
                                    lCompanyIds.Add(lGridItem.EntityID);
                                }
                                else if (lGridItem.WatchEntityType == TaskEntityType.Employee && !lCompanyIds.Contains(((Employee)lGridItem.Entity).CompanyID))
                                {
                                    // The employee matched but its company did not. The company
                                    // row is made visible too, and is checked when the user
                                    // watches it, so the employee is not shown without its
                                    // company.
                                    var lCompanyItem = _gridItemAddresses.FirstOrDefault(s => s.WatchEntityType == TaskEntityType.Company && s.EntityID == ((Employee)lGridItem.Entity).CompanyID);
                                    if (lCompanyItem != null)
                                    {
                                        if (!lCompanyItem.BindingIsVisible)
                                        {
                                            if (aUser.TaskWatchItems.Any(s => (s.EntityIsUser && s.WatchType == TaskWatchType.CompanyUserIsContent) && s.CompanyID == lCompanyItem.EntityID))
                                            {
                                                lCompanyItem.Check = true;
                                            }
                                            lCompanyItem.BindingIsVisible = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no filter, every row is a candidate for a check.
                            lGridItem.BindingIsVisible = true;
                        }
                        // Hidden rows keep Check false. Only Company and Employee rows can become
                        // checked here.
                        if (lGridItem.BindingIsVisible)
                        {
                            //Check if WatchItem already exists
                            TaskWatchItem lExisting = null;
                            if (lGridItem.WatchEntityType == TaskEntityType.Company)
                            {
                                lExisting = aUser.TaskWatchItems.FirstOrDefault(s => s.EntityIsUser && (s.WatchType == TaskWatchType.CompanyUserIsContent) && s.CompanyID == lGridItem.EntityID);
                            }
                            else if (lGridItem.WatchEntityType == TaskEntityType.Employee)
                            {
                                lExisting = aUser.TaskWatchItems.FirstOrDefault(s => s.EntityIsUser && (s.WatchType == TaskWatchType.EmployeeUserIsContent) && s.EmployeeID == lGridItem.EntityID);
                            }
                            if (lExisting != null)
                            {
                                lGridItem.Check = true;
                            }
                        }
				
                        // With the toggle down, the Where is deferred. The grid shows the rows
                        // whose Check is true when it enumerates the query, which happens on
                        // RefreshDataSource in the finally block.
                        if (barButtonItemShowOnlyAssignedAddress.Down)
                        {
                            gridControlSelectAddressToUser.DataSource = _gridItemAddresses.Where(s => s.Check);
                        }
                        else
                        {
                            gridControlSelectAddressToUser.DataSource = _gridItemAddresses;
                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    // With DataSource null, the filter-text handler stops rebuilding until a user
                    // is selected again or the toggle is clicked.
                    gridControlSelectAddressToUser.DataSource = null;
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, string.Format("Error while matching WatchItems to GridInvolvedItems."), ex);
                    Gartetix.GartetixX.Message.MessageDialog.Show(Message.GartetixDefs.MainForm, string.Format("{0}", Localization.ProLocalization.resManError.GetString("Error_Cockpit_ApplyingFormData")), Localization.ProLocalization.resManError.GetString("Error"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                }
                finally
                {
                    // The update is closed and _updating is cleared whether or not the rebuild
                    // threw, so user events work again afterwards.
                    gridControlSelectAddressToUser.RefreshDataSource();
                    gridControlSelectAddressToUser.Refresh();
                    gridControlSelectAddressToUser.EndUpdate();
                    _updating = false;
                }
            }
        }
       
        /// <summary>
        /// Turns one ticked or cleared address row into a watch-item save for the user selected in
        /// the lookup. Nothing is saved when no User is selected. The UI thread is blocked until
        /// the worker finishes, so the grid cannot change while the save runs.
        /// </summary>
        private void CheckEntityIsUser(GridItemAddress aItem, bool aItemRemoved)
        {
			try
			{
				if (aItem != null)
				{
					var lRowUser = gridLookUpEditUsers.EditValue;
					if (lRowUser != null && lRowUser.GetType() == typeof(User))
					{
						_setDatabaseIcon(DatabaseAvailability.Changing); 
						// Entity types outside the switch keep Undefined, and Undefined is passed
						// on to the save as it is.
						var lType = TaskWatchType.Undefined;
						switch (aItem.WatchEntityType)
						{
							case TaskEntityType.Company:
								lType = TaskWatchType.CompanyUserIsContent;
								break;
							case TaskEntityType.Project:
								lType = TaskWatchType.ProjectUserIsContent;
								break;
							case TaskEntityType.Employee:
								lType = TaskWatchType.EmployeeUserIsContent;
								break;
							case TaskEntityType.Task:
								lType = TaskWatchType.TaskUserIsContent;
								break;
							case TaskEntityType.Discipline:
								lType = TaskWatchType.TaskTypeUserIsContent;
								break;
							case TaskEntityType.Zone:
								lType = TaskWatchType.TaskAssociationUserIsContent;
								break;
							default:
								break;
						}
						// The save runs on a worker thread while a progress dialog is shown.
						// SaveUserTaskWatchItem hides that dialog when it finishes or throws; an
						// exception of the save reaches the catch below.
						var lSaveTask = System.Threading.Tasks.Task.Run(() => 
						{
							// aEntityIsUser is always true here, matching the EntityIsUser test in
							// SetUserIsEntityChecks. aItemRemoved is true when the box was
							// cleared.
							return SaveUserTaskWatchItem(((User)lRowUser).UserID, aItem.EntityID, lType, true, aItemRemoved); 
						});
                        MessageProgress.Show(XControllerSave.SaveUserTaskWatchItem_Steps, true);
                        // Waits on the UI thread. GetResult rethrows the task's own exception
                        // rather than an AggregateException, so the catch below logs the real
                        // cause.
                        lSaveTask.GetAwaiter().GetResult();
                    }
                }
				
            }
			catch (Exception ex)
			{
				ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, string.Format("Error while Checking EntityIsUser"), ex);
				MessageDialog.Show(GartetixDefs.MainForm, ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), ProLocalization.resManError.GetString("Error"), MessageBoxButtons.OK, MessageDialogIcon.Error);
			}
			finally
			{
				// The finally block runs once the save has ended, whether or not it succeeded.
				_setDatabaseIcon(DatabaseAvailability.Online); 
			}
		}

        /// <summary>
        /// Runs on the worker thread. After a successful save it replaces the cached user with a
        /// reloaded copy, so the next rebuild sees the new watch item, and then refreshes the
        /// unassigned-users grid. When the save reports failure, neither step runs and the out
        /// status is returned.
        /// </summary>
        private Status_UserSaving SaveUserTaskWatchItem(int aUserId, int aEntityID, TaskWatchType aType, bool aEntityIsUser, bool aDeleteWatchItem)
        {
            // Replaced by the out value of SaveUserTaskWatchItem. It stays UnExpectedError only if
            // that call throws, and in that case nothing is returned at all.
            Status_UserSaving lStatus = Status_UserSaving.UnExpectedError;
            try
            {
                using (Entities lContext = CurrentState.GetDefaultEntities(false))
                {
                    //changes saved to database?
                    if (XControllerSave.SaveUserTaskWatchItem(UserEnvironment, aUserId, aEntityID, aType, aEntityIsUser, aDeleteWatchItem, lContext, true, out lStatus))
                    {
                        if (_availableUser.Any(s => s.UserID == aUserId))
                        {
                            // FirstOrDefault yields null if the user is no longer active or has
                            // become a system user. The ?. in SetUserIsEntityChecks tolerates that
                            // null entry.
                            _availableUser[_availableUser.IndexOf(_availableUser.First(s => s.UserID == aUserId))] = lContext.Users.Include(s => s.TaskWatchItems).FirstOrDefault(s => s.UserID == aUserId && s.IsActive && !s.IsSystemUser);
                        }
                        // Called inside the using block, because the refresh queries through
                        // lContext.
                        RefreshUsersNotAssignedAddresses(lContext);
                    }
                }
            }
            finally
            {
                // Hidden whether the save succeeded, failed or threw.
                MessageProgress.Hide();
            }
            return lStatus;
        }

        /// <summary>
        /// The grid is changed through SynchronizedInvoke because SaveUserTaskWatchItem calls this
        /// from a worker thread. Setting DataSource to null first forces the grid to rebind even
        /// when the new list compares equal.
        /// </summary>
        private void RefreshUsersNotAssignedAddresses(Entities aContext)
        {
			this.SynchronizedInvoke(() =>
            {
				gridControlUnassignedUsers.BeginUpdate();
                gridControlUnassignedUsers.DataSource = null;
                gridControlUnassignedUsers.DataSource = User.GetUsersWithoutAssignedAddresses(aContext);
                gridControlUnassignedUsers.EndUpdate();                
			});
        }

        #region Control Events
        /// <summary>
        /// When this ribbon is merged into a parent ribbon, the status bar is merged into the
        /// parent's status bar as well.
        /// </summary>
        private void ribbonControl_Merge(object sender, RibbonMergeEventArgs e)
        {
            ribbonControl.StatusBar.MergeStatusBar(e.MergeOwner.StatusBar);
        }
       
        /// <summary>
        /// Reloads the selected user's watch items from the database before rebuilding, so the
        /// checked-only view matches what is stored. The new Down state is read inside
        /// SetUserIsEntityChecks.
        /// </summary>
        private void barButtonItemShowOnlyAssignedAddress_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!_updating)
            {
                var lRow = gridLookUpEditUsers.EditValue;
                if (lRow != null && lRow.GetType() == typeof(User))
                {
                    //_availableUser/AssignedUsers
                    if (_availableUser.Any(s => s.UserID == ((User)lRow).UserID))
                    {
                        using (Entities lContext = CurrentState.GetDefaultEntities(false))
                        {
                            _availableUser[_availableUser.IndexOf(_availableUser.First(s => s.UserID == ((User)lRow).UserID))] = lContext.Users.Include(s => s.TaskWatchItems).FirstOrDefault(s => s.UserID == ((User)lRow).UserID && s.IsActive && !s.IsSystemUser);
                        }
                    }
                    
                    SetUserIsEntityChecks((User)lRow);
                }
            }
        }

        /// <summary>
        /// Down shows the assigned-to-address tab. The caption then names the other view, which is
        /// where the next click will switch to.
        /// </summary>
        private void barButtonItemSwitchViewAssignedUsers_ItemClick(object sender, ItemClickEventArgs e)
        {
            var lViewName = string.Empty;

            if (barButtonItemSwitchViewAssignedUsers.Down)
            {
                tabbedControlGroupAdminViews.SelectedTabPage = layoutControlGroupTabAssignedToAddress;
                lViewName = ProLocalization.resMan.GetString("UnassignedUserNames");
            }
            else
            {
                tabbedControlGroupAdminViews.SelectedTabPage = layoutControlGroupTabUnassignedUsers;
                lViewName = ProLocalization.resMan.GetString("AssignedToAddress");
            }

            barButtonItemSwitchViewAssignedUsers.Caption = string.Format("{0}: {1}", ProLocalization.resMan.GetString("SwitchViewTo"), lViewName);
        }

        private void gridViewUsersNotificationSetting_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {

        }

        /// <summary>
        /// Saves a changed notification setting for the focused group as soon as the value changes.
        /// On success the editor value is posted to the row. On failure the cell is reset to the
        /// setting stored on the object, and the exception raised here reaches the shared catch.
        /// </summary>
        private void gridViewUsersNotificationSetting_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (!_updating)
            {
                int lUserId = -1;
                try
                {
                    var lRow = gridViewUsersNotificationSetting.GetFocusedRow();
                    // Only User rows count, and only when the new value is already a
                    // GartetixNotificationSystemSetting; any other value is ignored without a
                    // save.
                    if (lRow != null && lRow.GetType() == typeof(User) && e.Value != null && e.Value.GetType() == typeof(GartetixNotificationSystemSetting))
                    {
                        lUserId = ((User)lRow).UserID;
                        _setDatabaseIcon(DatabaseAvailability.Changing);
                        if (SaveNotificationSystemSettingForUser(((User)lRow).UserID, (GartetixNotificationSystemSetting)e.Value))
                        {                            
							// The value is posted only after the database has accepted it, so the
							// row object never holds an unsaved setting.
							gridViewUsersNotificationSetting.PostEditor();
						}
						else
                        {
							#region value wasn't saved
							_setDatabaseIcon(DatabaseAvailability.Injected); 
							// The guard stops the SetRowCellValue below from starting a second
							// save through this handler.
							_updating = true;
 							gridViewUsersNotificationSetting.SetRowCellValue(e.RowHandle, e.Column, ((User)lRow).NotificationSystemSetting);
							_updating = false;
							throw new Exception("Saving User not successfull");
							#endregion
						}
					}
                }
                catch (Exception ex)
                {
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, string.Format("Error during saving of NotificationSetting for {0}", lUserId), ex);
                    // The notice is shown on the grandparent of this control, which must be an
                    // XtraForm for the cast to succeed.
                    MessageNotify.Show(ProLocalization.resManError.GetString("Error_SaveUserNotificationSystemSettig"), NotifyType.Error, (XtraForm)this.Parent.Parent, 5000);
                }
                finally
                {
                    _setDatabaseIcon(DatabaseAvailability.Online); 
                }
            }
        }

        /// <summary>
        /// Choosing another user rebuilds the address grid from that user's cached watch items.
        /// </summary>
        private void gridLookUpEditUsers_EditValueChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                var lRow = gridLookUpEditUsers.EditValue;
                if (lRow != null && lRow.GetType() == typeof(User))
                {
                    SetUserIsEntityChecks((User)lRow);
                }
            }
        }

        private void textEditFilterAssign_EditValueChanged(object sender, EventArgs e)
        {
            // Skipped while the address grid is unbound, either before a user is selected or after
            // a failed rebuild.
            if (!_updating && gridControlSelectAddressToUser.DataSource != null)
            {
                var lRow = gridLookUpEditUsers.EditValue;
                if (lRow != null && lRow.GetType() == typeof(User))
                {
                    SetUserIsEntityChecks((User)lRow);
                }
            }
        }

        private void tabbedControlGroupAdminViews_SelectedPageChanging(object sender, LayoutTabPageChangingEventArgs e)
        {
            // The address lookup is bound when its tab is opened for the first time, and it shares
            // the _gridItemAddresses list.
            if (e.Page == layoutControlGroupTabAssignedToAddress && gridLookUpEditSelectAddressForAssignedUsers.Properties.DataSource == null)
            {
                gridLookUpEditSelectAddressForAssignedUsers.Properties.DataSource = _gridItemAddresses;
            }
        }

        /// <summary>
        /// Lists the watch items assigned to the chosen company or employee, whose users appear
        /// through the column bound to User.UserName. Any other entity type, or an empty selection,
        /// binds an empty list.
        /// </summary>
        private void gridLookUpEditSelectAddressForAssignedUsers_EditValueChanged(object sender, EventArgs e)
        {
            List<TaskWatchItem> lFilteredItems = new List<TaskWatchItem>();
            if (gridLookUpEditSelectAddressForAssignedUsers.EditValue != null && gridLookUpEditSelectAddressForAssignedUsers.EditValue.GetType() == typeof(GridItemAddress))
            {
                using (Entities lContext = CurrentState.GetDefaultEntities(false))
                {
                    var lGridItem =((GridItemAddress)gridLookUpEditSelectAddressForAssignedUsers.EditValue);
                    switch (lGridItem.WatchEntityType)
                    {
                        case TaskEntityType.Undefined:
                            break;
                        case TaskEntityType.Company:
                            lFilteredItems = XControllerDataLoad.GetAllAssignedUsersForCompany(lGridItem.EntityID, lContext);
                            break;
                        case TaskEntityType.Project:
                            break;
                        case TaskEntityType.Employee:
                            lFilteredItems = XControllerDataLoad.GetAllAssignedUsersForEmployee(lGridItem.EntityID, lContext);
                            break;
                        case TaskEntityType.Discipline:
                            break;
                        case TaskEntityType.Zone:
                            break;
                        default:
                            break;
                    }
                }
            }
            gridControlUsersAssignedToAddress.DataSource = lFilteredItems;
        }

        private void repositoryItemCheckEditEntityIsUser_CheckedChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                // The focused row is the row whose check box was clicked. The sender's Checked
                // value is the new state, so a cleared box means the watch item is removed.
                var lRow = gridViewAddressToUser.GetFocusedRow();
                if (lRow != null && lRow.GetType() == typeof(GridItemAddress))
                {
                    var lRemoved = !((CheckEdit)sender).Checked;
                    CheckEntityIsUser((GridItemAddress)lRow, lRemoved);

                }
            }
        }
        #endregion Control Events

        #region Dispose

        /// <summary>
        /// SaveData runs before the components are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            SaveData();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

    }
    
}
