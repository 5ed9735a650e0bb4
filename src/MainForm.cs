/*
 * Builds the admin window from a list of page captions and page factories. Choosing a list entry
 * calls ShowPage, which asks the current page through reflection whether it may be left, disposes
 * it, creates the new page and merges that page's ribbon into the window's. Each page receives
 * SetDatabaseIcon, which updates the status-bar caption from any thread. The support ribbon page
 * opens a dialog for ProjectId or for the first project not deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Localization;

namespace Gartetix.GartetixX.AdminTools
{
	/// <summary>
	/// The main window: a navigation of the admin pages on the left, the selected page filling the
	/// rest with its ribbon merged into the window's, and the database-availability indicator.
	/// </summary>
	public class MainForm : DevExpress.XtraEditors.XtraForm
	{
		private readonly RibbonControl _ribbonControl = new RibbonControl();
		private readonly RibbonStatusBar _ribbonStatusBar = new RibbonStatusBar();
		private readonly BarStaticItem _barStaticItemDatabase = new BarStaticItem();
		private readonly ListBox _listBoxPages = new ListBox { Dock = DockStyle.Left, Width = 200, IntegralHeight = false };
		private readonly Panel _panelPage = new Panel { Dock = DockStyle.Fill };
		/// <summary>
		/// Holds a caption and a factory for each page, in list order. The list box binds to this
		/// list, so a list index is a page index, and a page is built anew on each visit.
		/// </summary>
		private readonly List<KeyValuePair<string, Func<Control>>> _pages = new List<KeyValuePair<string, Func<Control>>>();
		/// <summary>
		/// Set while ShowPage runs, so the SelectedIndexChanged raised by its own SelectedIndex
		/// writes returns at once instead of switching pages again.
		/// </summary>
		private bool _changingPage;
		private readonly BarButtonItem _barButtonItemSupport = new BarButtonItem();

		public MainForm(bool aDatabaseInitiationMode)
		{
			Text = "Gartetix X - " + ProLocalization.resMan.GetString("AdminTools");
			Width = 1280;
			Height = 800;
			_ribbonStatusBar.Ribbon = _ribbonControl;
			_ribbonControl.StatusBar = _ribbonStatusBar;
			_ribbonControl.Items.Add(_barStaticItemDatabase);
			_ribbonStatusBar.ItemLinks.Add(_barStaticItemDatabase);
			// The order of these adds decides the docking order, so the list and the page panel
			// share only the space that the ribbon and status bar leave.
			Controls.Add(_panelPage);
			Controls.Add(_listBoxPages);
			Controls.Add(_ribbonControl);
			Controls.Add(_ribbonStatusBar);
			SetDatabaseIcon(DatabaseAvailability.Online);
			if (aDatabaseInitiationMode)
			{
				// First-time setup: no database yet, only its page.
				AddPage("DatabaseManagement", () => new AdminControls_DatabaseManagement(SetDatabaseIcon, true));
			}
			else
			{
				AddPage("PresenceMonitor", () => new AdminControls_PresenceMonitor(true, SetDatabaseIcon));
				AddPage("LaptopAndMobile", () => new AdminControls_LaptopLocks(true, SetDatabaseIcon));
				AddPage("NotificationsAndOwnership", () => new AdminControls_NotificationsAndOwnerships(SetDatabaseIcon));
				AddPage("AppSettings", () => new AdminControls_ApplicationSettings(SetDatabaseIcon));
				AddPage("DatabaseManagement", () => new AdminControls_DatabaseManagement(SetDatabaseIcon, false));
			}

			_barButtonItemSupport.Caption = ProLocalization.resMan.GetString("GartetixSupport");
			_barButtonItemSupport.ItemClick += (s, e) => ShowSupportDialog();
			var lSupportGroup = new RibbonPageGroup { Text = _barButtonItemSupport.Caption };
			lSupportGroup.ItemLinks.Add(_barButtonItemSupport);
			var lSupportPage = new RibbonPage { Text = _barButtonItemSupport.Caption };
			lSupportPage.Groups.Add(lSupportGroup);
			_ribbonControl.Items.Add(_barButtonItemSupport);
			// The support button item is registered in both modes, but its ribbon page appears
			// only outside initiation mode.
			if (!aDatabaseInitiationMode)
				_ribbonControl.Pages.Add(lSupportPage);

			_listBoxPages.DisplayMember = "Key";
			_listBoxPages.DataSource = _pages;
			_listBoxPages.SelectedIndexChanged += (s, e) => ShowPage(_listBoxPages.SelectedIndex);
			ShowPage(0);
		}

		/// <summary>The page shown now.</summary>
		public Control CurrentPage => _panelPage.Controls.Count > 0 ? _panelPage.Controls[0] : null;

		public string DatabaseState => _barStaticItemDatabase.Caption;

		/// <summary>The active project (the start's -project option); null: the first project not deleted.</summary>
		public int? ProjectId { get; set; }

		private void AddPage(string aCaptionKey, Func<Control> aCreate)
		{
			_pages.Add(new KeyValuePair<string, Func<Control>>(ProLocalization.resMan.GetString(aCaptionKey) ?? aCaptionKey, aCreate));
		}

		/// <summary>Shows the page at aIndex of the navigation, after the current page agreed to be left.</summary>
		public bool ShowPage(int aIndex)
		{
			// Refuses re-entrant calls and any index outside the list; the result tells whether
			// the shown page changed.
			if (_changingPage || aIndex < 0 || aIndex >= _pages.Count)
				return false;
			_changingPage = true;
			try
			{
				var lOld = CurrentPage;
				// Any page with a public CheckForUnsavedChanges method that takes the user
				// environment can refuse to be left; a false result keeps that page shown.
				var lCheck = lOld?.GetType().GetMethod("CheckForUnsavedChanges");
				if (lCheck != null && !(bool)lCheck.Invoke(lOld, new object[] { RightsManager.UserEnvironment }))
				{
					// Moves the list selection back to the kept page, found by the caption stored
					// in its Tag.
					_listBoxPages.SelectedIndex = _pages.FindIndex(s => s.Key == (string)lOld.Tag);
					return false;
				}
				if (lOld != null)
				{
					// The old page's ribbon is unmerged first, then the page is removed and
					// disposed, so none of its state carries over to a later visit.
					_ribbonControl.UnMergeRibbon();
					_panelPage.Controls.Remove(lOld);
					lOld.Dispose();
				}
				var lPage = _pages[aIndex].Value();
				lPage.Tag = _pages[aIndex].Key;
				lPage.Dock = DockStyle.Fill;
				_panelPage.Controls.Add(lPage);
				// Only a RibbonControl that is a direct child of the page is merged; a page
				// without one leaves the window's ribbon as it is.
				var lChildRibbon = lPage.Controls.OfType<RibbonControl>().FirstOrDefault();
				if (lChildRibbon != null)
					_ribbonControl.MergeRibbon(lChildRibbon);
				// Keeps the list in step when ShowPage is called from code; the event this raises
				// is ignored because _changingPage is set.
				_listBoxPages.SelectedIndex = aIndex;
				return true;
			}
			finally
			{
				_changingPage = false;
			}
		}

		/// <summary>Opens the support dialog for the active project.</summary>
		private void ShowSupportDialog()
		{
			var lProjectId = ProjectId;
			if (lProjectId == null)
			{
				// With no -project option, the lowest ProjectID not deleted is used; if no such
				// project exists, the dialog gets 0.
				using (var lContext = CurrentState.GetDefaultEntities(false))
					lProjectId = lContext.Projects.Where(s => !s.IsDeleted).OrderBy(s => s.ProjectID).Select(s => (int?)s.ProjectID).FirstOrDefault();
			}
			new GartetixSupportDialog(lProjectId ?? 0).Show(this);
		}

		/// <summary>The database-availability indicator that every page is handed.</summary>
		public bool SetDatabaseIcon(DatabaseAvailability aState)
		{
			// Pages may call this from worker threads; the call is then marshalled to the UI
			// thread and waits for it. The caption reads, for example, the Database text, a colon,
			// then Online.
			if (InvokeRequired)
				return (bool)Invoke(new Func<DatabaseAvailability, bool>(SetDatabaseIcon), aState);
			_barStaticItemDatabase.Caption = $"{ProLocalization.resMan.GetString("Database")}: {aState}";
			return true;
		}
	}
}
