namespace Gartetix.GartetixX.AdminTools
{
	public partial class AdminControls_PresenceMonitor
	{
		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPagePresenceMonitor;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPresenceMonitor;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraLayout.LayoutControl layoutControlRoot;
		private DevExpress.XtraGrid.GridControl gridControlPresenceMonitor;
		private DevExpress.XtraGrid.Views.Layout.LayoutView layoutViewPresenceMonitor;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditOnlineState;
		private DevExpress.XtraBars.BarButtonItem barButtonItemRefreshLicences;
		private DevExpress.XtraBars.BarStaticItem barStaticItemCurrentlyOnline;
		private DevExpress.XtraBars.BarStaticItem barStaticItemLaptopsActive;
		private DevExpress.XtraBars.BarCheckItem barCheckItemCollabUsersOnline;
		private DevExpress.XtraBars.BarCheckItem barCheckItemHideOfflineUsers;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEditLastCheckIn;
		private DevExpress.XtraBars.BarStaticItem barStaticItemLastUpdate;
		private DevExpress.XtraBars.BarStaticItem barStaticItemLicenceDesktop;
		private DevExpress.XtraBars.BarStaticItem barStaticItemLicenceMobileCheckout;
		private DevExpress.XtraBars.BarStaticItem barStaticItemLicenceCollab;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupLegend;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEditLicenceType;
		private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnOnlineState;
		private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnUserName;
		private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnMachineName;
		private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnLastCheckIn;
		private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnIpAddress;
		private DevExpress.XtraGrid.Columns.LayoutViewColumn layoutViewColumnLicenceImage;
		private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1;
		private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_1;
		private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_2;
		private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_4;
		private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_3;
		private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1_5;
		private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) { components.Dispose(); }
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gartetix.GartetixX.AdminTools.AdminControls_PresenceMonitor));
			this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItemRefreshLicences = new DevExpress.XtraBars.BarButtonItem();
			this.barStaticItemCurrentlyOnline = new DevExpress.XtraBars.BarStaticItem();
			this.barStaticItemLaptopsActive = new DevExpress.XtraBars.BarStaticItem();
			this.barCheckItemCollabUsersOnline = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItemHideOfflineUsers = new DevExpress.XtraBars.BarCheckItem();
			this.barStaticItemLastUpdate = new DevExpress.XtraBars.BarStaticItem();
			this.barStaticItemLicenceDesktop = new DevExpress.XtraBars.BarStaticItem();
			this.barStaticItemLicenceMobileCheckout = new DevExpress.XtraBars.BarStaticItem();
			this.barStaticItemLicenceCollab = new DevExpress.XtraBars.BarStaticItem();
			this.ribbonPagePresenceMonitor = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroupPresenceMonitor = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroupLegend = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.layoutControlRoot = new DevExpress.XtraLayout.LayoutControl();
			this.gridControlPresenceMonitor = new DevExpress.XtraGrid.GridControl();
			this.layoutViewPresenceMonitor = new DevExpress.XtraGrid.Views.Layout.LayoutView();
			this.layoutViewColumnOnlineState = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.repositoryItemCheckEditOnlineState = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.layoutViewColumnUserName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.layoutViewField_layoutViewColumn1_1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.layoutViewColumnMachineName = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.layoutViewField_layoutViewColumn1_2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.layoutViewColumnIpAddress = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.layoutViewField_layoutViewColumn1_4 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.layoutViewColumnLastCheckIn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.repositoryItemDateEditLastCheckIn = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.layoutViewField_layoutViewColumn1_3 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.layoutViewColumnLicenceImage = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
			this.repositoryItemPictureEditLicenceType = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.layoutViewField_layoutViewColumn1_5 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
			this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).BeginInit();
			this.layoutControlRoot.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlPresenceMonitor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewPresenceMonitor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditOnlineState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditLastCheckIn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditLastCheckIn.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEditLicenceType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonControl
			// 
			this.ribbonControl.ExpandCollapseItem.Id = 0;
			this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.ribbonControl.SearchEditItem,
            this.barButtonItemRefreshLicences,
            this.barStaticItemCurrentlyOnline,
            this.barStaticItemLaptopsActive,
            this.barCheckItemCollabUsersOnline,
            this.barCheckItemHideOfflineUsers,
            this.barStaticItemLastUpdate,
            this.barStaticItemLicenceDesktop,
            this.barStaticItemLicenceMobileCheckout,
            this.barStaticItemLicenceCollab});
			this.ribbonControl.Location = new System.Drawing.Point(0, 0);
			this.ribbonControl.MaxItemId = 16;
			this.ribbonControl.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.OnlyWhenMaximized;
			this.ribbonControl.Name = "ribbonControl";
			this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPagePresenceMonitor});
			this.ribbonControl.ShowToolbarCustomizeItem = false;
			this.ribbonControl.Size = new System.Drawing.Size(786, 115);
			this.ribbonControl.StatusBar = this.ribbonStatusBar;
			this.ribbonControl.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			this.ribbonControl.Merge += new DevExpress.XtraBars.Ribbon.RibbonMergeEventHandler(this.ribbonControl_Merge);
			// 
			// barButtonItemRefreshLicences
			// 
			this.barButtonItemRefreshLicences.Caption = "Refresh";
			this.barButtonItemRefreshLicences.Id = 1;
			this.barButtonItemRefreshLicences.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemRefreshLicences.ImageOptions.SvgImage")));
			this.barButtonItemRefreshLicences.Name = "barButtonItemRefreshLicences";
			this.barButtonItemRefreshLicences.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefreshLicences_ItemClick);
			// 
			// barStaticItemCurrentlyOnline
			// 
			this.barStaticItemCurrentlyOnline.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.barStaticItemCurrentlyOnline.Caption = "Currently Online: 1";
			this.barStaticItemCurrentlyOnline.Id = 2;
			this.barStaticItemCurrentlyOnline.Name = "barStaticItemCurrentlyOnline";
			// 
			// barStaticItemLaptopsActive
			// 
			this.barStaticItemLaptopsActive.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.barStaticItemLaptopsActive.Caption = "Laptop Checkouts: 5";
			this.barStaticItemLaptopsActive.Id = 3;
			this.barStaticItemLaptopsActive.Name = "barStaticItemLaptopsActive";
			// 
			// barCheckItemCollabUsersOnline
			// 
			this.barCheckItemCollabUsersOnline.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.barCheckItemCollabUsersOnline.Caption = "Collab Users: 2";
			this.barCheckItemCollabUsersOnline.Id = 4;
			this.barCheckItemCollabUsersOnline.Name = "barCheckItemCollabUsersOnline";
			// 
			// barCheckItemHideOfflineUsers
			// 
			this.barCheckItemHideOfflineUsers.BindableChecked = true;
			this.barCheckItemHideOfflineUsers.Caption = "Hide Offline Users";
			this.barCheckItemHideOfflineUsers.Checked = true;
			this.barCheckItemHideOfflineUsers.Id = 5;
			this.barCheckItemHideOfflineUsers.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItemHideOfflineUsers.ImageOptions.SvgImage")));
			this.barCheckItemHideOfflineUsers.Name = "barCheckItemHideOfflineUsers";
			this.barCheckItemHideOfflineUsers.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemHideOfflineUsers_CheckedChanged);
			// 
			// barStaticItemLastUpdate
			// 
			this.barStaticItemLastUpdate.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.barStaticItemLastUpdate.Caption = "Last Update: 01.01.2021 11:00";
			this.barStaticItemLastUpdate.Id = 6;
			this.barStaticItemLastUpdate.Name = "barStaticItemLastUpdate";
			// 
			// barStaticItemLicenceDesktop
			// 
			this.barStaticItemLicenceDesktop.Caption = "Desktop Licence";
			this.barStaticItemLicenceDesktop.Id = 7;
			this.barStaticItemLicenceDesktop.ImageOptions.SvgImage = Gartetix.GartetixX.Resources.SvgResources.LicenceDesktop;
			this.barStaticItemLicenceDesktop.Name = "barStaticItemLicenceDesktop";
			this.barStaticItemLicenceDesktop.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// barStaticItemLicenceMobileCheckout
			// 
			this.barStaticItemLicenceMobileCheckout.Caption = "Mobile Checkout";
			this.barStaticItemLicenceMobileCheckout.Id = 8;
			this.barStaticItemLicenceMobileCheckout.ImageOptions.SvgImage = Gartetix.GartetixX.Resources.SvgResources.LicenceLaptop;
			this.barStaticItemLicenceMobileCheckout.Name = "barStaticItemLicenceMobileCheckout";
			this.barStaticItemLicenceMobileCheckout.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// barStaticItemLicenceCollab
			// 
			this.barStaticItemLicenceCollab.Caption = "Collab Licence";
			this.barStaticItemLicenceCollab.Id = 9;
			this.barStaticItemLicenceCollab.ImageOptions.SvgImage = Gartetix.GartetixX.Resources.SvgResources.LicenceCollab;
			this.barStaticItemLicenceCollab.Name = "barStaticItemLicenceCollab";
			this.barStaticItemLicenceCollab.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.barStaticItemLicenceCollab.ShowItemShortcut = DevExpress.Utils.DefaultBoolean.False;
			// 
			// ribbonPagePresenceMonitor
			// 
			this.ribbonPagePresenceMonitor.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupPresenceMonitor,
            this.ribbonPageGroupLegend});
			this.ribbonPagePresenceMonitor.Name = "ribbonPagePresenceMonitor";
			this.ribbonPagePresenceMonitor.Text = "Presence Monitor";
			// 
			// ribbonPageGroupPresenceMonitor
			// 
			this.ribbonPageGroupPresenceMonitor.ItemLinks.Add(this.barButtonItemRefreshLicences);
			this.ribbonPageGroupPresenceMonitor.ItemLinks.Add(this.barCheckItemHideOfflineUsers);
			this.ribbonPageGroupPresenceMonitor.Name = "ribbonPageGroupPresenceMonitor";
			this.ribbonPageGroupPresenceMonitor.Text = "Presence Monitor";
			// 
			// ribbonPageGroupLegend
			// 
			this.ribbonPageGroupLegend.ItemLinks.Add(this.barStaticItemLicenceDesktop);
			this.ribbonPageGroupLegend.ItemLinks.Add(this.barStaticItemLicenceMobileCheckout);
			this.ribbonPageGroupLegend.ItemLinks.Add(this.barStaticItemLicenceCollab);
			this.ribbonPageGroupLegend.Name = "ribbonPageGroupLegend";
			this.ribbonPageGroupLegend.Text = "Legend";
			// 
			// ribbonStatusBar
			// 
			this.ribbonStatusBar.AutoUpdateMergedBars = DevExpress.Utils.DefaultBoolean.True;
			this.ribbonStatusBar.ItemLinks.Add(this.barStaticItemCurrentlyOnline);
			this.ribbonStatusBar.ItemLinks.Add(this.barStaticItemLaptopsActive);
			this.ribbonStatusBar.ItemLinks.Add(this.barCheckItemCollabUsersOnline);
			this.ribbonStatusBar.ItemLinks.Add(this.barStaticItemLastUpdate);
			this.ribbonStatusBar.Location = new System.Drawing.Point(0, 512);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbonControl;
			this.ribbonStatusBar.Size = new System.Drawing.Size(786, 28);
			// 
			// layoutControlRoot
			// 
			this.layoutControlRoot.AllowCustomization = false;
			this.layoutControlRoot.Controls.Add(this.gridControlPresenceMonitor);
			this.layoutControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlRoot.Location = new System.Drawing.Point(0, 115);
			this.layoutControlRoot.Name = "layoutControlRoot";
			this.layoutControlRoot.Root = this.Root;
			this.layoutControlRoot.Size = new System.Drawing.Size(786, 397);
			this.layoutControlRoot.TabIndex = 2;
			this.layoutControlRoot.Text = "layoutControl1";
			// 
			// gridControlPresenceMonitor
			// 
			this.gridControlPresenceMonitor.Location = new System.Drawing.Point(12, 12);
			this.gridControlPresenceMonitor.MainView = this.layoutViewPresenceMonitor;
			this.gridControlPresenceMonitor.MenuManager = this.ribbonControl;
			this.gridControlPresenceMonitor.Name = "gridControlPresenceMonitor";
			this.gridControlPresenceMonitor.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEditOnlineState,
            this.repositoryItemDateEditLastCheckIn,
            this.repositoryItemPictureEditLicenceType});
			this.gridControlPresenceMonitor.Size = new System.Drawing.Size(762, 373);
			this.gridControlPresenceMonitor.TabIndex = 4;
			this.gridControlPresenceMonitor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.layoutViewPresenceMonitor});
			// 
			// layoutViewPresenceMonitor
			// 
			this.layoutViewPresenceMonitor.CardMinSize = new System.Drawing.Size(814, 91);
			this.layoutViewPresenceMonitor.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.layoutViewColumnOnlineState,
            this.layoutViewColumnUserName,
            this.layoutViewColumnMachineName,
            this.layoutViewColumnIpAddress,
            this.layoutViewColumnLastCheckIn,
            this.layoutViewColumnLicenceImage});
			this.layoutViewPresenceMonitor.GridControl = this.gridControlPresenceMonitor;
			this.layoutViewPresenceMonitor.Name = "layoutViewPresenceMonitor";
			this.layoutViewPresenceMonitor.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
			this.layoutViewPresenceMonitor.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialCards;
			this.layoutViewPresenceMonitor.OptionsView.ShowCardCaption = false;
			this.layoutViewPresenceMonitor.OptionsView.ShowCardExpandButton = false;
			this.layoutViewPresenceMonitor.OptionsView.ShowCardLines = false;
			this.layoutViewPresenceMonitor.OptionsView.ShowHeaderPanel = false;
			this.layoutViewPresenceMonitor.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Column;
			this.layoutViewPresenceMonitor.TemplateCard = this.layoutViewCard1;
			// 
			// layoutViewColumnOnlineState
			// 
			this.layoutViewColumnOnlineState.Caption = "Online";
			this.layoutViewColumnOnlineState.ColumnEdit = this.repositoryItemCheckEditOnlineState;
			this.layoutViewColumnOnlineState.FieldName = "UserOnline";
			this.layoutViewColumnOnlineState.LayoutViewField = this.layoutViewField_layoutViewColumn1;
			this.layoutViewColumnOnlineState.Name = "layoutViewColumnOnlineState";
			this.layoutViewColumnOnlineState.OptionsFilter.AllowFilter = false;
			// 
			// repositoryItemCheckEditOnlineState
			// 
			this.repositoryItemCheckEditOnlineState.AutoHeight = false;
			this.repositoryItemCheckEditOnlineState.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
			this.repositoryItemCheckEditOnlineState.ImageOptions.SvgImageChecked = Gartetix.GartetixX.Resources.SvgResources.OnlineState_Online;
			this.repositoryItemCheckEditOnlineState.ImageOptions.SvgImageGrayed = Gartetix.GartetixX.Resources.SvgResources.OnlineState_Unknown;
			this.repositoryItemCheckEditOnlineState.ImageOptions.SvgImageSize = new System.Drawing.Size(44, 44);
			this.repositoryItemCheckEditOnlineState.ImageOptions.SvgImageUnchecked = Gartetix.GartetixX.Resources.SvgResources.OnlineState_Offline;
			this.repositoryItemCheckEditOnlineState.Name = "repositoryItemCheckEditOnlineState";
			this.repositoryItemCheckEditOnlineState.Click += new System.EventHandler(this.repositoryItemCheckEditOnlineState_Click);
			// 
			// layoutViewField_layoutViewColumn1
			// 
			this.layoutViewField_layoutViewColumn1.EditorPreferredWidth = 57;
			this.layoutViewField_layoutViewColumn1.Location = new System.Drawing.Point(0, 0);
			this.layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
			this.layoutViewField_layoutViewColumn1.Size = new System.Drawing.Size(61, 48);
			this.layoutViewField_layoutViewColumn1.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutViewField_layoutViewColumn1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutViewField_layoutViewColumn1.TextVisible = false;
			// 
			// layoutViewColumnUserName
			// 
			this.layoutViewColumnUserName.Caption = "User Name";
			this.layoutViewColumnUserName.FieldName = "UserName";
			this.layoutViewColumnUserName.LayoutViewField = this.layoutViewField_layoutViewColumn1_1;
			this.layoutViewColumnUserName.Name = "layoutViewColumnUserName";
			this.layoutViewColumnUserName.OptionsColumn.AllowEdit = false;
			// 
			// layoutViewField_layoutViewColumn1_1
			// 
			this.layoutViewField_layoutViewColumn1_1.EditorPreferredWidth = 218;
			this.layoutViewField_layoutViewColumn1_1.Location = new System.Drawing.Point(61, 0);
			this.layoutViewField_layoutViewColumn1_1.Name = "layoutViewField_layoutViewColumn1_1";
			this.layoutViewField_layoutViewColumn1_1.Size = new System.Drawing.Size(293, 24);
			this.layoutViewField_layoutViewColumn1_1.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutViewField_layoutViewColumn1_1.TextSize = new System.Drawing.Size(66, 13);
			// 
			// layoutViewColumnMachineName
			// 
			this.layoutViewColumnMachineName.Caption = "Computer";
			this.layoutViewColumnMachineName.FieldName = "ActiveLicence.ComputerName";
			this.layoutViewColumnMachineName.LayoutViewField = this.layoutViewField_layoutViewColumn1_2;
			this.layoutViewColumnMachineName.Name = "layoutViewColumnMachineName";
			this.layoutViewColumnMachineName.OptionsColumn.AllowEdit = false;
			// 
			// layoutViewField_layoutViewColumn1_2
			// 
			this.layoutViewField_layoutViewColumn1_2.EditorPreferredWidth = 218;
			this.layoutViewField_layoutViewColumn1_2.Location = new System.Drawing.Point(61, 24);
			this.layoutViewField_layoutViewColumn1_2.Name = "layoutViewField_layoutViewColumn1_2";
			this.layoutViewField_layoutViewColumn1_2.Size = new System.Drawing.Size(293, 24);
			this.layoutViewField_layoutViewColumn1_2.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutViewField_layoutViewColumn1_2.TextSize = new System.Drawing.Size(66, 13);
			// 
			// layoutViewColumnIpAddress
			// 
			this.layoutViewColumnIpAddress.Caption = "IP-Address";
			this.layoutViewColumnIpAddress.FieldName = "ActiveLicence.LocalIPAddress";
			this.layoutViewColumnIpAddress.LayoutViewField = this.layoutViewField_layoutViewColumn1_4;
			this.layoutViewColumnIpAddress.Name = "layoutViewColumnIpAddress";
			this.layoutViewColumnIpAddress.OptionsColumn.AllowEdit = false;
			// 
			// layoutViewField_layoutViewColumn1_4
			// 
			this.layoutViewField_layoutViewColumn1_4.EditorPreferredWidth = 246;
			this.layoutViewField_layoutViewColumn1_4.Location = new System.Drawing.Point(354, 24);
			this.layoutViewField_layoutViewColumn1_4.Name = "layoutViewField_layoutViewColumn1_4";
			this.layoutViewField_layoutViewColumn1_4.Size = new System.Drawing.Size(321, 24);
			this.layoutViewField_layoutViewColumn1_4.TextSize = new System.Drawing.Size(66, 13);
			// 
			// layoutViewColumnLastCheckIn
			// 
			this.layoutViewColumnLastCheckIn.Caption = "Last CheckIn";
			this.layoutViewColumnLastCheckIn.ColumnEdit = this.repositoryItemDateEditLastCheckIn;
			this.layoutViewColumnLastCheckIn.FieldName = "LastCheckIn";
			this.layoutViewColumnLastCheckIn.LayoutViewField = this.layoutViewField_layoutViewColumn1_3;
			this.layoutViewColumnLastCheckIn.Name = "layoutViewColumnLastCheckIn";
			this.layoutViewColumnLastCheckIn.OptionsColumn.AllowEdit = false;
			// 
			// repositoryItemDateEditLastCheckIn
			// 
			this.repositoryItemDateEditLastCheckIn.AutoHeight = false;
			this.repositoryItemDateEditLastCheckIn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemDateEditLastCheckIn.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemDateEditLastCheckIn.DisplayFormat.FormatString = "g";
			this.repositoryItemDateEditLastCheckIn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repositoryItemDateEditLastCheckIn.EditFormat.FormatString = "g";
			this.repositoryItemDateEditLastCheckIn.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repositoryItemDateEditLastCheckIn.MaskSettings.Set("mask", "g");
			this.repositoryItemDateEditLastCheckIn.Name = "repositoryItemDateEditLastCheckIn";
			// 
			// layoutViewField_layoutViewColumn1_3
			// 
			this.layoutViewField_layoutViewColumn1_3.EditorPreferredWidth = 246;
			this.layoutViewField_layoutViewColumn1_3.Location = new System.Drawing.Point(354, 0);
			this.layoutViewField_layoutViewColumn1_3.Name = "layoutViewField_layoutViewColumn1_3";
			this.layoutViewField_layoutViewColumn1_3.Size = new System.Drawing.Size(321, 24);
			this.layoutViewField_layoutViewColumn1_3.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutViewField_layoutViewColumn1_3.TextSize = new System.Drawing.Size(66, 13);
			// 
			// layoutViewColumnLicenceImage
			// 
			this.layoutViewColumnLicenceImage.Caption = "Type";
			this.layoutViewColumnLicenceImage.ColumnEdit = this.repositoryItemPictureEditLicenceType;
			this.layoutViewColumnLicenceImage.FieldName = "ActiveLicence.BindingLicenceImage";
			this.layoutViewColumnLicenceImage.LayoutViewField = this.layoutViewField_layoutViewColumn1_5;
			this.layoutViewColumnLicenceImage.Name = "layoutViewColumnLicenceImage";
			this.layoutViewColumnLicenceImage.OptionsColumn.AllowEdit = false;
			this.layoutViewColumnLicenceImage.OptionsFilter.AllowFilter = false;
			// 
			// repositoryItemPictureEditLicenceType
			// 
			this.repositoryItemPictureEditLicenceType.Name = "repositoryItemPictureEditLicenceType";
			this.repositoryItemPictureEditLicenceType.NullText = " ";
			// 
			// layoutViewField_layoutViewColumn1_5
			// 
			this.layoutViewField_layoutViewColumn1_5.EditorPreferredWidth = 115;
			this.layoutViewField_layoutViewColumn1_5.Location = new System.Drawing.Point(675, 0);
			this.layoutViewField_layoutViewColumn1_5.Name = "layoutViewField_layoutViewColumn1_5";
			this.layoutViewField_layoutViewColumn1_5.Size = new System.Drawing.Size(119, 48);
			this.layoutViewField_layoutViewColumn1_5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutViewField_layoutViewColumn1_5.TextVisible = false;
			// 
			// layoutViewCard1
			// 
			this.layoutViewCard1.CustomizationFormText = "TemplateCard";
			this.layoutViewCard1.GroupBordersVisible = false;
			this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
			this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_layoutViewColumn1_2,
            this.layoutViewField_layoutViewColumn1_1,
            this.layoutViewField_layoutViewColumn1_3,
            this.layoutViewField_layoutViewColumn1_4,
            this.layoutViewField_layoutViewColumn1,
            this.layoutViewField_layoutViewColumn1_5});
			this.layoutViewCard1.Name = "layoutViewCard1";
			this.layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
			this.layoutViewCard1.Text = "TemplateCard";
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
			this.Root.Name = "Root";
			this.Root.Size = new System.Drawing.Size(786, 397);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.gridControlPresenceMonitor;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(766, 377);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// AdminControls_PresenceMonitor
			// 
			this.Controls.Add(this.layoutControlRoot);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbonControl);
			this.Name = "AdminControls_PresenceMonitor";
			this.Size = new System.Drawing.Size(786, 540);
			((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).EndInit();
			this.layoutControlRoot.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlPresenceMonitor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewPresenceMonitor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditOnlineState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditLastCheckIn.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditLastCheckIn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEditLicenceType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1_5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
