/*
 * Loads every licence usage and the relevant users from the database, shows them as cards in a
 * grid with an online icon, a licence-type icon and login data, and keeps status-bar counters for
 * desktop, laptop and collab licences. The constructor and RefreshControls both run LoadData and
 * then FillControls: LoadData replaces the cached lists, and FillControls only rebinds and
 * recounts from them. The refresh button and the hide-offline toggle both go through
 * RefreshControls. Clicking a card's online icon calls DisconnectUser, which in full mode deletes
 * that user's licence usage and then refreshes.
 */
using System.Linq;

namespace Gartetix.GartetixX.AdminTools
{
	public partial class AdminControls_PresenceMonitor : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Only when true can DisconnectUser do anything; otherwise clicking the online icon shows
		/// no dialog and leaves the database alone.
		/// </summary>
		private bool _fullMode;
		/// <summary>
		/// Optional callback, invoked with Busy before a disconnect and Available after it; the
		/// calls are null-conditional, so null is allowed.
		/// </summary>
		private System.Func<Gartetix.GartetixX.Data.DatabaseAvailability, bool> _setDatabaseIcon;
		/// <summary>
		/// Written by DisconnectUserTask on a worker thread and read by DisconnectUser once the
		/// task's Wait has returned.
		/// </summary>
		private bool _asyncReturnValue;
		/// <summary>
		/// True only while FillControls rebinds the grid and the status bar.
		/// </summary>
		private bool _updating;
		/// <summary>
		/// Both lists are replaced on every LoadData; _allUsers may also get placeholder users for
		/// licence names matching no database user.
		/// </summary>
		private System.Collections.Generic.List<Gartetix.GartetixX.Data.LicenceUsage> _licenceUsage = new System.Collections.Generic.List<Gartetix.GartetixX.Data.LicenceUsage>();
		private System.Collections.Generic.List<Gartetix.GartetixX.Data.User> _allUsers = new System.Collections.Generic.List<Gartetix.GartetixX.Data.User>();
		/// <summary>
		/// Stays MinValue until the first LoadData and is shown through the last-update caption.
		/// </summary>
		private System.DateTime _lastUpdate = System.DateTime.MinValue;

		public AdminControls_PresenceMonitor(
			bool aFullMode = false,
			System.Func<Gartetix.GartetixX.Data.DatabaseAvailability, bool> aSetDatabaseIcon = null
		)
		{
			// InitializeComponent must run first: InitializeLanguage sets captions on the controls
			// it creates, and LoadData reads the hide-offline check, which the designer sets to
			// checked.
			InitializeComponent();
			InitializeLanguage();
			_fullMode = aFullMode;
			_setDatabaseIcon = aSetDatabaseIcon;
			LoadData();
			FillControls();
			InitializeLicence();
			SetRights();
		}
		public void SetFocus()
		{
			this.gridControlPresenceMonitor.Focus();
		}

		private void InitializeLanguage()
		{
			this.ribbonPagePresenceMonitor.Text = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("PresenceMonitor");
			this.barButtonItemRefreshLicences.Caption = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("RefreshData");
			this.barCheckItemHideOfflineUsers.Caption = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("HideOfflineUsers");
			this.ribbonPageGroupLegend.Text = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("Legend");
			this.barStaticItemLicenceDesktop.Caption = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("LicenceDesktop");
			this.barStaticItemLicenceMobileCheckout.Caption = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("LicenceLaptop");
			this.barStaticItemLicenceCollab.Caption = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("LicenceCollab");
			this.layoutViewColumnUserName.Caption = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("User");
			this.layoutViewColumnMachineName.Caption = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("Device");
			this.layoutViewColumnLastCheckIn.Caption = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("LastCheckIn");
			this.layoutViewColumnIpAddress.Caption = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("IpAddress");
			// These counter captions get only a trailing colon here; FillBarStaticItems replaces
			// them with "name: count".
			this.barStaticItemCurrentlyOnline.Caption = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("CurrentlyOnline") + ":";
			this.barStaticItemLaptopsActive.Caption = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("ActiveLaptops") + ":";
			this.barCheckItemCollabUsersOnline.Caption = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("ActiveCollabUsers") + ":";
			this.barStaticItemLastUpdate.Caption = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("LastUpdateDateTime");
		}

		private void InitializeLicence()
		{
		}

		private void SetRights()
		{
		}

		public void LoadData()
		{
			// A new context per load is disposed at the end; the lists are materialized with
			// ToList, so the grid binds to objects already loaded.
			using(Gartetix.GartetixX.Data.Entities lContext = Gartetix.GartetixX.Data.CurrentState.GetDefaultEntities(false))
			{
				_licenceUsage = lContext.LicenceUsages.ToList();
				// Keeps active users that are neither groups nor default users, and drops system
				// users except the one named SchedulerUser.
				_allUsers = lContext.Users.Where(s => s.IsActive && !s.IsGroup && !s.IsDefault && (!s.IsSystemUser || s.IsSystemUser && s.UserName == "SchedulerUser")).ToList();
				System.Collections.Generic.List<int> lUserIdsWithLoadedLogs = new System.Collections.Generic.List<int>();
				foreach(Gartetix.GartetixX.Data.LicenceUsage lLicenceUsage in _licenceUsage)
				{
					Gartetix.GartetixX.Data.User lUser = _allUsers.FirstOrDefault(s => s.UserName == lLicenceUsage.GartetixUserName);
					// Falls back to the whole Users table, without the active/group filter, so a
					// licence held by a filtered-out user still finds its user record.
					if(lUser == null) { lUser = lContext.Users.FirstOrDefault(s => s.UserName == lLicenceUsage.GartetixUserName); }
					// A placeholder named after the licence's user name keeps the licence visible
					// with an unknown-user full name.
					if(lUser == null) { lUser = new Gartetix.GartetixX.Data.User { UserName = lLicenceUsage.GartetixUserName, FullName = Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("UnknownUser") }; _allUsers.Add(lUser); }
					if(lUser != null) { 
						lUser.ActiveLicence = lLicenceUsage;
						// Log dates are queried only for users with a positive ID, and those IDs
						// are recorded so the offline loop below does not query them twice.
						if(lUser.UserID > 0)
						{
							LoadUserLicenceLog(lUser, lContext);
							lUserIdsWithLoadedLogs.Add(lUser.UserID);
						}
					}

					// The icon is bound through ActiveLicence.BindingLicenceImage; an unmatched
					// type gets null, which the picture editor shows as its blank NullText.
					switch(lLicenceUsage.InternalLicenceType)
					{
						case Gartetix.GartetixX.Data.InternalLicenceType.Desktop:
							lLicenceUsage.BindingLicenceImage = Gartetix.GartetixX.Resources.SvgResources.LicenceDesktop;
							break;
						case Gartetix.GartetixX.Data.InternalLicenceType.MobileCheckout:
							lLicenceUsage.BindingLicenceImage = Gartetix.GartetixX.Resources.SvgResources.LicenceLaptop;
							break;
						case Gartetix.GartetixX.Data.InternalLicenceType.Collab:
							lLicenceUsage.BindingLicenceImage = Gartetix.GartetixX.Resources.SvgResources.LicenceCollab;
							break;
						case Gartetix.GartetixX.Data.InternalLicenceType.SchedulerJob:
							lLicenceUsage.BindingLicenceImage = Gartetix.GartetixX.Resources.SvgResources.Licence_Job;
							break;
						default:
							lLicenceUsage.BindingLicenceImage = null;
							break;
					}
				}
				// Offline users are shown only when the check is off: their log dates are loaded then.
				if(!barCheckItemHideOfflineUsers.Checked)
				{
					foreach(Gartetix.GartetixX.Data.User lUser in _allUsers.Where(s => s.UserID > 0 && !lUserIdsWithLoadedLogs.Contains(s.UserID)))
					{
						LoadUserLicenceLog(lUser, lContext);
					}
				}
				// Taken after every query has finished, so the caption marks when the data was
				// complete.
				_lastUpdate = System.DateTime.Now;
			}
		}

		/// <summary>
		/// Sets the user's LastLogin and LastLogoff to the latest start and the latest end across
		/// all of that user's licence logs, taken independently; for logs 08:00–12:00 and
		/// 13:00–11:30 the result is 13:00 and 12:00, from different rows. With no logs both become
		/// null, overwriting earlier values.
		/// </summary>
		private void LoadUserLicenceLog(Gartetix.GartetixX.Data.User aUser, Gartetix.GartetixX.Data.Entities aContext)
		{
			System.DateTime? lMaxDate = null;
			System.DateTime? lMaxEndDate = null;
			// The query is deferred, so Any and each Max call send their own query through the
			// context.
			System.Collections.Generic.IEnumerable<Gartetix.GartetixX.Data.LicenceLog> lLicenceLogs = aContext.LicenceLogs.Where(s => s.UserID == aUser.UserID);
			if(lLicenceLogs != null && lLicenceLogs.Any())
			{
				lMaxDate = lLicenceLogs.Max(s => s.StartDateTime);
				lMaxEndDate = lLicenceLogs.Max(s => s.EndDateTime);
			}
			aUser.LastLogin = lMaxDate;
			aUser.LastLogoff = lMaxEndDate;
		}

		private void FillControls()
		{
			_updating = true;
			this.gridControlPresenceMonitor.BeginUpdate();
			this.gridControlPresenceMonitor.DataSource = null;
			// With the check on, only online users appear, sorted by name; otherwise every cached
			// user appears, online ones first and each part sorted by name.
			if(barCheckItemHideOfflineUsers.Checked) { this.gridControlPresenceMonitor.DataSource = _allUsers.Where(s => s.UserOnline).OrderBy(s => s.UserName); }
			else { this.gridControlPresenceMonitor.DataSource = _allUsers.OrderByDescending(s => s.UserOnline).ThenBy(s => s.UserName); }
			this.gridControlPresenceMonitor.EndUpdate();
			FillBarStaticItems();
			_updating = false;
		}

		private void FillBarStaticItems()
		{
			// A licence that is neither collab nor in laptop mode counts as desktop; one that is
			// both collab and in laptop mode counts in both other totals. Usages desktop, laptop,
			// collab give 1, 1 and 1.
			int lDesktopCount = _licenceUsage.Where(s => !s.IsCollabLicence && !s.IsCurrentlyInLaptopMode).Count();
			int lLaptopCount = _licenceUsage.Where(s => s.IsCurrentlyInLaptopMode).Count();
			int lCollabCount = _licenceUsage.Where(s => s.IsCollabLicence).Count();
			this.barStaticItemCurrentlyOnline.Caption = string.Format("{0}: {1}", Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("CurrentlyOnline"), lDesktopCount);
			// A zero count hides the item instead of showing "0", leaving its last caption in
			// place but invisible.
			if(lLaptopCount > 0)
			{
				this.barStaticItemLaptopsActive.Caption = string.Format("{0}: {1}", Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("ActiveLaptops"), lLaptopCount);
				this.barStaticItemLaptopsActive.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			}
			else
			{
				this.barStaticItemLaptopsActive.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			}
			if(lCollabCount > 0)
			{
				this.barCheckItemCollabUsersOnline.Caption = string.Format("{0}: {1}", Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("ActiveCollabUsers"), lCollabCount);
				this.barCheckItemCollabUsersOnline.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			}
			else
			{
				this.barCheckItemCollabUsersOnline.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			}
			// The resource string serves as a composite format string, with _lastUpdate filling
			// its placeholder.
			this.barStaticItemLastUpdate.Caption = string.Format(Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("LastUpdateDateTime"), _lastUpdate);
		}

		/// <summary>
		/// Both steps are needed: FillControls reads only the cached lists, so without LoadData a
		/// refresh would show old data.
		/// </summary>
		private void RefreshControls()
		{
			LoadData();
			FillControls();
		}

		/// <summary>
		/// Returns false without touching the database unless full mode is on, the user is online
		/// and the warning dialog returns OK.
		/// </summary>
		private bool DisconnectUser(Gartetix.GartetixX.Data.User aUser)
		{
			bool lResult = false;

			if(_fullMode && aUser.UserOnline && Gartetix.GartetixX.Message.MessageDialog.Show(Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("WarningSettingUserOffline"), Gartetix.GartetixX.Localization.ProLocalization.resMan.GetString("SettingUserOffline"), System.Windows.Forms.MessageBoxButtons.OKCancel, Gartetix.GartetixX.Message.MessageDialogIcon.Warning) == System.Windows.Forms.DialogResult.OK)
			{
				_setDatabaseIcon?.Invoke(Gartetix.GartetixX.Data.DatabaseAvailability.Busy);
				using(Gartetix.GartetixX.Data.Entities lContext = Gartetix.GartetixX.Data.CurrentState.GetDefaultEntities(false))
				{
					// Wait blocks the caller until the deletion ends, so _asyncReturnValue is set
					// before it is read and the context is not disposed while the task uses it.
					System.Threading.Tasks.Task.Run(() => DisconnectUserTask(aUser.UserName, lContext)).Wait();
				}
				_setDatabaseIcon?.Invoke(Gartetix.GartetixX.Data.DatabaseAvailability.Available);
				lResult = _asyncReturnValue;
				// The view is refreshed whatever the deletion returned.
				RefreshControls();
			}
			return lResult;
		}

		private void DisconnectUserTask(string aUserName, Gartetix.GartetixX.Data.Entities aContext)
		{
			Gartetix.GartetixX.Data.Status_LicenceUsage lStatus;
			// The status out value is discarded; only the boolean result reaches DisconnectUser.
			_asyncReturnValue = Gartetix.GartetixX.Data.XControllerSave.DeleteLicenceUsageForUserName(Gartetix.GartetixX.Data.RightsManager.UserEnvironment, aUserName, aContext, out lStatus);
		}

		private void ribbonControl_Merge(object sender, DevExpress.XtraBars.Ribbon.RibbonMergeEventArgs e)
		{
			// When this ribbon is merged into a parent, its status bar is merged into the
			// parent's, so the counters stay visible there.
			this.ribbonControl.StatusBar.MergeStatusBar(e.MergeOwner.StatusBar);
		}

		private void barButtonItemRefreshLicences_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			RefreshControls();
		}

		/// <summary>
		/// The toggle changes both the grid filter and whether offline users' log dates get loaded,
		/// so a full reload is needed.
		/// </summary>
		private void barCheckItemHideOfflineUsers_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			RefreshControls();
		}

		/// <summary>
		/// Accepts only rows whose exact runtime type is User; subclasses and other row types give
		/// false and a null user.
		/// </summary>
		private bool TryGetUserFromLayoutView(DevExpress.XtraGrid.Views.Layout.LayoutView aLayoutView, int aRowHandle, out Gartetix.GartetixX.Data.User aUser)
		{
			aUser = null;
			if(aLayoutView != null)
			{
				object lUserRow = aLayoutView.GetRow(aRowHandle);
				if(lUserRow != null && lUserRow.GetType() == typeof(Gartetix.GartetixX.Data.User)) { aUser = lUserRow as Gartetix.GartetixX.Data.User; }
			}
			return aUser != null;
		}

		/// <summary>
		/// Same type check as the row-handle overload, applied to the view's focused row.
		/// </summary>
		private bool TryGetUserFromLayoutView(DevExpress.XtraGrid.Views.Layout.LayoutView aLayoutView, out Gartetix.GartetixX.Data.User aUser)
		{
			aUser = null;
			if(aLayoutView != null)
			{
				object lUserRow = aLayoutView.GetFocusedRow();
				if(lUserRow != null && lUserRow.GetType() == typeof(Gartetix.GartetixX.Data.User)) { aUser = lUserRow as Gartetix.GartetixX.Data.User; }
			}
			return aUser != null;
		}

		private void layoutViewPresenceMonitor_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
		{
		}

		/// <summary>
		/// Uses the focused card to find the user whose online icon was clicked.
		/// </summary>
		private void repositoryItemCheckEditOnlineState_Click(object sender, System.EventArgs e)
		{
			if(TryGetUserFromLayoutView(this.layoutViewPresenceMonitor, out Gartetix.GartetixX.Data.User lUser))
			{
				DisconnectUser(lUser);
			}
		}
	}
}
