namespace Gartetix.GartetixX.AdminTools
{
    partial class AdminControls_NotificationsAndOwnerships
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminControls_NotificationsAndOwnerships));
            this.gridViewUsersInGroup = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnUserInGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUserInGroupIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlUsersNotificationSetting = new DevExpress.XtraGrid.GridControl();
            this.gridViewUsersNotificationSetting = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnNotificationSettingGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNotificationSystemSetting = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNotificationSettingSID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemShowOnlyAssignedAddress = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSwitchViewAssignedUsers = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageNotificationsAndOwnership = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupOwnership = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.layoutControlRoot = new DevExpress.XtraLayout.LayoutControl();
            this.textEditFilterAssign = new DevExpress.XtraEditors.TextEdit();
            this.gridLookUpEditUsers = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnOwnerUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlSelectAddressToUser = new DevExpress.XtraGrid.GridControl();
            this.gridViewAddressToUser = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnAssignCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEditEntityIsUser = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumnAssignName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAssignAvailableShort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAssignAvailableLong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAssignAvailableInvisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupUsersNotificationSetting = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemUsersNotificationSetting = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupOwnership = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroupAdminViews = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroupTabUnassignedUsers = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupTabAssignedToAddress = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupAssignedToOwnership = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSelectUser = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFilterAssign = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUsersOwnership = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItemNotificationsOwners = new DevExpress.XtraLayout.SplitterItem();
            this.gridControlUnassignedUsers = new DevExpress.XtraGrid.GridControl();
            this.gridViewUnassignedUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItemUnassignedUsers = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItemOwnerViews = new DevExpress.XtraLayout.SplitterItem();
            this.gridColumnUnassignedUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridLookUpEditSelectAddressForAssignedUsers = new DevExpress.XtraEditors.GridLookUpEdit();
            this.layoutControlItemSelectAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridViewSelectAddress = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlUsersAssignedToAddress = new DevExpress.XtraGrid.GridControl();
            this.gridViewWatchlistAddresses = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItemAddressAssignedToUsers = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnAssignedUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAddressForUserAssigned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroupUnassignedUsers = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupAddressAssignedToUsers = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUsersInGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUsersNotificationSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUsersNotificationSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).BeginInit();
            this.layoutControlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFilterAssign.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSelectAddressToUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAddressToUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditEntityIsUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUsersNotificationSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUsersNotificationSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOwnership)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroupAdminViews)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTabUnassignedUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTabAssignedToAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAssignedToOwnership)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFilterAssign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUsersOwnership)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItemNotificationsOwners)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUnassignedUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUnassignedUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUnassignedUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItemOwnerViews)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditSelectAddressForAssignedUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSelectAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUsersAssignedToAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewWatchlistAddresses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddressAssignedToUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUnassignedUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAddressAssignedToUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewUsersInGroup
            // 
            this.gridViewUsersInGroup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnUserInGroupName,
            this.gridColumnUserInGroupIsActive});
            this.gridViewUsersInGroup.GridControl = this.gridControlUsersNotificationSetting;
            this.gridViewUsersInGroup.Name = "gridViewUsersInGroup";
            this.gridViewUsersInGroup.OptionsDetail.ShowDetailTabs = false;
            this.gridViewUsersInGroup.OptionsView.ShowAutoFilterRow = true;
            this.gridViewUsersInGroup.OptionsView.ShowGroupPanel = false;
            this.gridViewUsersInGroup.OptionsView.ShowIndicator = false;
            // 
            // gridColumnUserInGroupName
            // 
            this.gridColumnUserInGroupName.Caption = "User";
            this.gridColumnUserInGroupName.FieldName = "UserName";
            this.gridColumnUserInGroupName.Name = "gridColumnUserInGroupName";
            this.gridColumnUserInGroupName.OptionsColumn.AllowEdit = false;
            this.gridColumnUserInGroupName.Visible = true;
            this.gridColumnUserInGroupName.VisibleIndex = 0;
            // 
            // gridColumnUserInGroupIsActive
            // 
            this.gridColumnUserInGroupIsActive.Caption = "IsActive";
            this.gridColumnUserInGroupIsActive.FieldName = "IsActive";
            this.gridColumnUserInGroupIsActive.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.gridColumnUserInGroupIsActive.Name = "gridColumnUserInGroupIsActive";
            this.gridColumnUserInGroupIsActive.OptionsColumn.AllowEdit = false;
            // 
            // gridControlUsersNotificationSetting
            // 
            gridLevelNode1.LevelTemplate = this.gridViewUsersInGroup;
            gridLevelNode1.RelationName = "BindingListActiveUserInGroup";
            this.gridControlUsersNotificationSetting.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControlUsersNotificationSetting.Location = new System.Drawing.Point(24, 45);
            this.gridControlUsersNotificationSetting.MainView = this.gridViewUsersNotificationSetting;
            this.gridControlUsersNotificationSetting.MenuManager = this.ribbonControl;
            this.gridControlUsersNotificationSetting.Name = "gridControlUsersNotificationSetting";
            this.gridControlUsersNotificationSetting.ShowOnlyPredefinedDetails = true;
            this.gridControlUsersNotificationSetting.Size = new System.Drawing.Size(501, 426);
            this.gridControlUsersNotificationSetting.TabIndex = 4;
            this.gridControlUsersNotificationSetting.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewUsersNotificationSetting,
            this.gridViewUsersInGroup});
            // 
            // gridViewUsersNotificationSetting
            // 
            this.gridViewUsersNotificationSetting.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnNotificationSettingGroupName,
            this.gridColumnNotificationSystemSetting,
            this.gridColumnNotificationSettingSID});
            this.gridViewUsersNotificationSetting.GridControl = this.gridControlUsersNotificationSetting;
            this.gridViewUsersNotificationSetting.Name = "gridViewUsersNotificationSetting";
            this.gridViewUsersNotificationSetting.OptionsDetail.ShowDetailTabs = false;
            this.gridViewUsersNotificationSetting.OptionsView.ShowAutoFilterRow = true;
            this.gridViewUsersNotificationSetting.OptionsView.ShowGroupPanel = false;
            this.gridViewUsersNotificationSetting.OptionsView.ShowIndicator = false;
            this.gridViewUsersNotificationSetting.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewUsersNotificationSetting_CustomDrawCell);
            this.gridViewUsersNotificationSetting.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewUsersNotificationSetting_CellValueChanging);
            // 
            // gridColumnNotificationSettingGroupName
            // 
            this.gridColumnNotificationSettingGroupName.Caption = "GroupName";
            this.gridColumnNotificationSettingGroupName.FieldName = "UserName";
            this.gridColumnNotificationSettingGroupName.Name = "gridColumnReminderStatusGroupName";
            this.gridColumnNotificationSettingGroupName.OptionsColumn.AllowEdit = false;
            this.gridColumnNotificationSettingGroupName.Visible = true;
            this.gridColumnNotificationSettingGroupName.VisibleIndex = 0;
            // 
            // gridColumnNotificationSystemSetting
            // 
            this.gridColumnNotificationSystemSetting.Caption = "Notification Type";
            this.gridColumnNotificationSystemSetting.FieldName = "NotificationSystemSetting";
            this.gridColumnNotificationSystemSetting.Name = "gridColumnNotificationSystemSetting";
            this.gridColumnNotificationSystemSetting.Visible = true;
            this.gridColumnNotificationSystemSetting.VisibleIndex = 1;
            // 
            // gridColumnNotificationSettingSID
            // 
            this.gridColumnNotificationSettingSID.Caption = "SID";
            this.gridColumnNotificationSettingSID.FieldName = "WindowsUserSID";
            this.gridColumnNotificationSettingSID.Name = "gridColumnReminderStatusSID";
            this.gridColumnNotificationSettingSID.OptionsColumn.AllowEdit = false;
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.ribbonControl.SearchEditItem,
            this.barButtonItemShowOnlyAssignedAddress,
            this.barButtonItemSwitchViewAssignedUsers});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 39;
            this.ribbonControl.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageNotificationsAndOwnership});
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1203, 126);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl.Merge += new DevExpress.XtraBars.Ribbon.RibbonMergeEventHandler(this.ribbonControl_Merge);
            // 
            // barButtonItemShowOnlyAssignedAddress
            // 
            this.barButtonItemShowOnlyAssignedAddress.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemShowOnlyAssignedAddress.Caption = "Show only assigned Address";
            this.barButtonItemShowOnlyAssignedAddress.Id = 37;
            this.barButtonItemShowOnlyAssignedAddress.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemShowOnlyAssignedAddress.ImageOptions.SvgImage")));
            this.barButtonItemShowOnlyAssignedAddress.Name = "barButtonItemShowOnlyAssignedAddress";
            this.barButtonItemShowOnlyAssignedAddress.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowOnlyAssignedAddress_ItemClick);
            // 
            // barButtonItemSwitchViewAssignedUsers
            // 
            this.barButtonItemSwitchViewAssignedUsers.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemSwitchViewAssignedUsers.Caption = "Switch View of Assigned Users";
            this.barButtonItemSwitchViewAssignedUsers.Id = 38;
            this.barButtonItemSwitchViewAssignedUsers.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemSwitchViewAssignedUsers.ImageOptions.SvgImage")));
            this.barButtonItemSwitchViewAssignedUsers.Name = "barButtonItemSwitchViewAssignedUsers";
            this.barButtonItemSwitchViewAssignedUsers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSwitchViewAssignedUsers_ItemClick);
            // 
            // ribbonPageNotificationsAndOwnership
            // 
            this.ribbonPageNotificationsAndOwnership.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupOwnership});
            this.ribbonPageNotificationsAndOwnership.Name = "ribbonPageNotificationsAndOwnership";
            this.ribbonPageNotificationsAndOwnership.Text = "Notifications & Ownership";
            // 
            // ribbonPageGroupOwnership
            // 
            this.ribbonPageGroupOwnership.ItemLinks.Add(this.barButtonItemShowOnlyAssignedAddress);
            this.ribbonPageGroupOwnership.ItemLinks.Add(this.barButtonItemSwitchViewAssignedUsers);
            this.ribbonPageGroupOwnership.Name = "ribbonPageGroupOwnership";
            this.ribbonPageGroupOwnership.Text = "Ownership";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.AutoUpdateMergedBars = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 621);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1203, 27);
            // 
            // layoutControlRoot
            // 
            this.layoutControlRoot.AllowCustomization = false;
            this.layoutControlRoot.Controls.Add(this.gridControlUsersAssignedToAddress);
            this.layoutControlRoot.Controls.Add(this.gridLookUpEditSelectAddressForAssignedUsers);
            this.layoutControlRoot.Controls.Add(this.gridControlUnassignedUsers);
            this.layoutControlRoot.Controls.Add(this.textEditFilterAssign);
            this.layoutControlRoot.Controls.Add(this.gridLookUpEditUsers);
            this.layoutControlRoot.Controls.Add(this.gridControlSelectAddressToUser);
            this.layoutControlRoot.Controls.Add(this.gridControlUsersNotificationSetting);
            this.layoutControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlRoot.Location = new System.Drawing.Point(0, 126);
            this.layoutControlRoot.Name = "layoutControlRoot";
            this.layoutControlRoot.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(201, 466, 1199, 685);
            this.layoutControlRoot.Root = this.Root;
            this.layoutControlRoot.Size = new System.Drawing.Size(1203, 495);
            this.layoutControlRoot.TabIndex = 2;
            this.layoutControlRoot.Text = "layoutControl1";
            // 
            // textEditFilterAssign
            // 
            this.textEditFilterAssign.Location = new System.Drawing.Point(563, 79);
            this.textEditFilterAssign.MenuManager = this.ribbonControl;
            this.textEditFilterAssign.Name = "textEditFilterAssign";
            this.textEditFilterAssign.Size = new System.Drawing.Size(616, 20);
            this.textEditFilterAssign.StyleController = this.layoutControlRoot;
            this.textEditFilterAssign.TabIndex = 7;
            this.textEditFilterAssign.EditValueChanged += new System.EventHandler(this.textEditFilterAssign_EditValueChanged);
            // 
            // gridLookUpEditUsers
            // 
            this.gridLookUpEditUsers.Location = new System.Drawing.Point(646, 55);
            this.gridLookUpEditUsers.MenuManager = this.ribbonControl;
            this.gridLookUpEditUsers.Name = "gridLookUpEditUsers";
            this.gridLookUpEditUsers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gridLookUpEditUsers.Properties.PopupView = this.gridLookUpEdit1View;
            this.gridLookUpEditUsers.Size = new System.Drawing.Size(533, 20);
            this.gridLookUpEditUsers.StyleController = this.layoutControlRoot;
            this.gridLookUpEditUsers.TabIndex = 6;
            this.gridLookUpEditUsers.EditValueChanged += new System.EventHandler(this.gridLookUpEditUsers_EditValueChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnOwnerUserName});
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowColumnHeaders = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.gridLookUpEdit1View.OptionsView.ShowIndicator = false;
            // 
            // gridColumnOwnerUserName
            // 
            this.gridColumnOwnerUserName.Caption = "UserName";
            this.gridColumnOwnerUserName.FieldName = "UserName";
            this.gridColumnOwnerUserName.Name = "gridColumnOwnerUserName";
            this.gridColumnOwnerUserName.OptionsColumn.AllowEdit = false;
            this.gridColumnOwnerUserName.Visible = true;
            this.gridColumnOwnerUserName.VisibleIndex = 0;
            // 
            // gridControlSelectAddressToUser
            // 
            this.gridControlSelectAddressToUser.Location = new System.Drawing.Point(563, 103);
            this.gridControlSelectAddressToUser.MainView = this.gridViewAddressToUser;
            this.gridControlSelectAddressToUser.MenuManager = this.ribbonControl;
            this.gridControlSelectAddressToUser.Name = "gridControlSelectAddressToUser";
            this.gridControlSelectAddressToUser.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEditEntityIsUser});
            this.gridControlSelectAddressToUser.ShowOnlyPredefinedDetails = true;
            this.gridControlSelectAddressToUser.Size = new System.Drawing.Size(616, 174);
            this.gridControlSelectAddressToUser.TabIndex = 5;
            this.gridControlSelectAddressToUser.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAddressToUser});
            // 
            // gridViewAddressToUser
            // 
            this.gridViewAddressToUser.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnAssignCheck,
            this.gridColumnAssignName,
            this.gridColumnAssignAvailableShort,
            this.gridColumnAssignAvailableLong,
            this.gridColumnAssignAvailableInvisible});
            this.gridViewAddressToUser.GridControl = this.gridControlSelectAddressToUser;
            this.gridViewAddressToUser.Name = "gridViewAddressToUser";
            this.gridViewAddressToUser.OptionsView.ShowColumnHeaders = false;
            this.gridViewAddressToUser.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewAddressToUser.OptionsView.ShowGroupPanel = false;
            this.gridViewAddressToUser.OptionsView.ShowIndicator = false;
            // 
            // gridColumnAssignCheck
            // 
            this.gridColumnAssignCheck.Caption = "Check";
            this.gridColumnAssignCheck.ColumnEdit = this.repositoryItemCheckEditEntityIsUser;
            this.gridColumnAssignCheck.FieldName = "Check";
            this.gridColumnAssignCheck.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumnAssignCheck.MaxWidth = 24;
            this.gridColumnAssignCheck.MinWidth = 24;
            this.gridColumnAssignCheck.Name = "gridColumnAssignCheck";
            this.gridColumnAssignCheck.Visible = true;
            this.gridColumnAssignCheck.VisibleIndex = 0;
            this.gridColumnAssignCheck.Width = 24;
            // 
            // repositoryItemCheckEditEntityIsUser
            // 
            this.repositoryItemCheckEditEntityIsUser.AutoHeight = false;
            this.repositoryItemCheckEditEntityIsUser.Name = "repositoryItemCheckEditEntityIsUser";
            this.repositoryItemCheckEditEntityIsUser.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEditEntityIsUser_CheckedChanged);
            // 
            // gridColumnAssignName
            // 
            this.gridColumnAssignName.Caption = "Name";
            this.gridColumnAssignName.FieldName = "Name";
            this.gridColumnAssignName.Name = "gridColumnAssignName";
            this.gridColumnAssignName.OptionsColumn.AllowEdit = false;
            this.gridColumnAssignName.Visible = true;
            this.gridColumnAssignName.VisibleIndex = 1;
            // 
            // gridColumnAssignAvailableShort
            // 
            this.gridColumnAssignAvailableShort.Caption = "Short";
            this.gridColumnAssignAvailableShort.FieldName = "WatchItemShort";
            this.gridColumnAssignAvailableShort.Name = "gridColumnAssignAvailableShort";
            this.gridColumnAssignAvailableShort.OptionsColumn.AllowEdit = false;
            // 
            // gridColumnAssignAvailableLong
            // 
            this.gridColumnAssignAvailableLong.Caption = "Long";
            this.gridColumnAssignAvailableLong.FieldName = "WatchItemLong";
            this.gridColumnAssignAvailableLong.Name = "gridColumnAssignAvailableLong";
            this.gridColumnAssignAvailableLong.OptionsColumn.AllowEdit = false;
            // 
            // gridColumnAssignAvailableInvisible
            // 
            this.gridColumnAssignAvailableInvisible.Caption = "BindingIsVisible";
            this.gridColumnAssignAvailableInvisible.FieldName = "BindingIsVisible";
            this.gridColumnAssignAvailableInvisible.Name = "gridColumnAssignAvailableInvisible";
            this.gridColumnAssignAvailableInvisible.OptionsColumn.AllowEdit = false;
            this.gridColumnAssignAvailableInvisible.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnAssignAvailableInvisible.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnAssignAvailableInvisible.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumnAssignAvailableInvisible.OptionsColumn.ShowInExpressionEditor = false;
            this.gridColumnAssignAvailableInvisible.OptionsFilter.AllowAutoFilter = false;
            this.gridColumnAssignAvailableInvisible.OptionsFilter.AllowFilter = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupUsersNotificationSetting,
            this.layoutControlGroupOwnership,
            this.splitterItemNotificationsOwners,
            this.tabbedControlGroupAdminViews});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1203, 495);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroupUsersNotificationSetting
            // 
            this.layoutControlGroupUsersNotificationSetting.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemUsersNotificationSetting});
            this.layoutControlGroupUsersNotificationSetting.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupUsersNotificationSetting.Name = "layoutControlGroupUsersNotificationStatus";
            this.layoutControlGroupUsersNotificationSetting.Size = new System.Drawing.Size(529, 475);
            this.layoutControlGroupUsersNotificationSetting.Text = "Notification Status";
            // 
            // layoutControlItemUsersNotificationSetting
            // 
            this.layoutControlItemUsersNotificationSetting.Control = this.gridControlUsersNotificationSetting;
            this.layoutControlItemUsersNotificationSetting.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemUsersNotificationSetting.Name = "layoutControlItemUsersReminderStatus";
            this.layoutControlItemUsersNotificationSetting.Size = new System.Drawing.Size(505, 430);
            this.layoutControlItemUsersNotificationSetting.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUsersNotificationSetting.TextVisible = false;
            // 
            // layoutControlGroupOwnership
            // 
            this.layoutControlGroupOwnership.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupAssignedToOwnership,
            this.splitterItemOwnerViews});
            this.layoutControlGroupOwnership.Location = new System.Drawing.Point(539, 0);
            this.layoutControlGroupOwnership.Name = "layoutControlGroupOwnership";
            this.layoutControlGroupOwnership.Size = new System.Drawing.Size(644, 281);
            this.layoutControlGroupOwnership.Text = "Ownership";
            // 
            // tabbedControlGroupAdminViews
            // 
            this.tabbedControlGroupAdminViews.CustomizationFormText = "tabbedControlGroup1";
            this.tabbedControlGroupAdminViews.Location = new System.Drawing.Point(539, 281);
            this.tabbedControlGroupAdminViews.Name = "tabbedControlGroupAdminViews";
            this.tabbedControlGroupAdminViews.SelectedTabPage = this.layoutControlGroupTabUnassignedUsers;
            this.tabbedControlGroupAdminViews.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.tabbedControlGroupAdminViews.Size = new System.Drawing.Size(644, 194);
            this.tabbedControlGroupAdminViews.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, -2, 2, -2);
            this.tabbedControlGroupAdminViews.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupTabUnassignedUsers,
            this.layoutControlGroupTabAssignedToAddress});
            this.tabbedControlGroupAdminViews.Text = "tabbedControlGroup1";
            this.tabbedControlGroupAdminViews.SelectedPageChanging += new DevExpress.XtraLayout.LayoutTabPageChangingEventHandler(this.tabbedControlGroupAdminViews_SelectedPageChanging);
            // 
            // layoutControlGroupTabUnassignedUsers
            // 
            this.layoutControlGroupTabUnassignedUsers.CustomizationFormText = "Tab1";
            this.layoutControlGroupTabUnassignedUsers.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupUnassignedUsers});
            this.layoutControlGroupTabUnassignedUsers.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupTabUnassignedUsers.Name = "layoutControlGroupTabUnassignedUsers";
            this.layoutControlGroupTabUnassignedUsers.OptionsItemText.TextToControlDistance = 3;
            this.layoutControlGroupTabUnassignedUsers.Size = new System.Drawing.Size(624, 151);
            this.layoutControlGroupTabUnassignedUsers.Text = "Unassigned User";
            // 
            // layoutControlGroupTabAssignedToAddress
            // 
            this.layoutControlGroupTabAssignedToAddress.CustomizationFormText = "Tab2";
            this.layoutControlGroupTabAssignedToAddress.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupAddressAssignedToUsers});
            this.layoutControlGroupTabAssignedToAddress.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupTabAssignedToAddress.Name = "layoutControlGroupTabAssignedToAddress";
            this.layoutControlGroupTabAssignedToAddress.OptionsItemText.TextToControlDistance = 3;
            this.layoutControlGroupTabAssignedToAddress.Size = new System.Drawing.Size(624, 151);
            this.layoutControlGroupTabAssignedToAddress.Text = "Assigned To Address";
            // 
            // layoutControlGroupAssignedToOwnership
            // 
            this.layoutControlGroupAssignedToOwnership.GroupBordersVisible = false;
            this.layoutControlGroupAssignedToOwnership.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSelectUser,
            this.layoutControlItemFilterAssign,
            this.layoutControlItemUsersOwnership});
            this.layoutControlGroupAssignedToOwnership.Location = new System.Drawing.Point(0, 10);
            this.layoutControlGroupAssignedToOwnership.Name = "layoutControlGroupAssignedToOwnership";
            this.layoutControlGroupAssignedToOwnership.Size = new System.Drawing.Size(620, 226);
            // 
            // layoutControlItemSelectUser
            // 
            this.layoutControlItemSelectUser.Control = this.gridLookUpEditUsers;
            this.layoutControlItemSelectUser.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSelectUser.Name = "layoutControlItemSelectUser";
            this.layoutControlItemSelectUser.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItemSelectUser.Text = "Select User";
            this.layoutControlItemSelectUser.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutControlItemFilterAssign
            // 
            this.layoutControlItemFilterAssign.Control = this.textEditFilterAssign;
            this.layoutControlItemFilterAssign.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemFilterAssign.Name = "layoutControlItemFilterAssign";
            this.layoutControlItemFilterAssign.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItemFilterAssign.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFilterAssign.TextVisible = false;
            // 
            // layoutControlItemUsersOwnership
            // 
            this.layoutControlItemUsersOwnership.Control = this.gridControlSelectAddressToUser;
            this.layoutControlItemUsersOwnership.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemUsersOwnership.Name = "layoutControlItemUsersOwnership";
            this.layoutControlItemUsersOwnership.Size = new System.Drawing.Size(620, 178);
            this.layoutControlItemUsersOwnership.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUsersOwnership.TextVisible = false;
            // 
            // splitterItemNotificationsOwners
            // 
            this.splitterItemNotificationsOwners.AllowHotTrack = true;
            this.splitterItemNotificationsOwners.Location = new System.Drawing.Point(529, 0);
            this.splitterItemNotificationsOwners.Name = "splitterItemRemindersOwners";
            this.splitterItemNotificationsOwners.Size = new System.Drawing.Size(10, 475);
            // 
            // gridControlUnassignedUsers
            // 
            this.gridControlUnassignedUsers.Location = new System.Drawing.Point(575, 361);
            this.gridControlUnassignedUsers.MainView = this.gridViewUnassignedUsers;
            this.gridControlUnassignedUsers.MenuManager = this.ribbonControl;
            this.gridControlUnassignedUsers.Name = "gridControlUnassignedUsers";
            this.gridControlUnassignedUsers.ShowOnlyPredefinedDetails = true;
            this.gridControlUnassignedUsers.Size = new System.Drawing.Size(596, 102);
            this.gridControlUnassignedUsers.TabIndex = 8;
            this.gridControlUnassignedUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewUnassignedUsers});
            // 
            // gridViewUnassignedUsers
            // 
            this.gridViewUnassignedUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnUnassignedUserName});
            this.gridViewUnassignedUsers.GridControl = this.gridControlUnassignedUsers;
            this.gridViewUnassignedUsers.Name = "gridViewUnassignedUsers";
            this.gridViewUnassignedUsers.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewUnassignedUsers.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewUnassignedUsers.OptionsBehavior.Editable = false;
            this.gridViewUnassignedUsers.OptionsView.ShowAutoFilterRow = true;
            this.gridViewUnassignedUsers.OptionsView.ShowColumnHeaders = false;
            this.gridViewUnassignedUsers.OptionsView.ShowGroupPanel = false;
            this.gridViewUnassignedUsers.OptionsView.ShowIndicator = false;
            // 
            // layoutControlItemUnassignedUsers
            // 
            this.layoutControlItemUnassignedUsers.Control = this.gridControlUnassignedUsers;
            this.layoutControlItemUnassignedUsers.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemUnassignedUsers.Name = "layoutControlItemUnassignedUsers";
            this.layoutControlItemUnassignedUsers.Size = new System.Drawing.Size(600, 106);
            this.layoutControlItemUnassignedUsers.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUnassignedUsers.TextVisible = false;
            // 
            // splitterItemOwnerViews
            // 
            this.splitterItemOwnerViews.AllowHotTrack = true;
            this.splitterItemOwnerViews.Location = new System.Drawing.Point(0, 0);
            this.splitterItemOwnerViews.Name = "splitterItemOwnerViews";
            this.splitterItemOwnerViews.Size = new System.Drawing.Size(620, 10);
            // 
            // gridColumnUnassignedUserName
            // 
            this.gridColumnUnassignedUserName.Caption = "Unassigned User";
            this.gridColumnUnassignedUserName.FieldName = "UserName";
            this.gridColumnUnassignedUserName.Name = "gridColumnUnassignedUserName";
            this.gridColumnUnassignedUserName.Visible = true;
            this.gridColumnUnassignedUserName.VisibleIndex = 0;
            // 
            // gridLookUpEditSelectAddressForAssignedUsers
            // 
            this.gridLookUpEditSelectAddressForAssignedUsers.Location = new System.Drawing.Point(658, 361);
            this.gridLookUpEditSelectAddressForAssignedUsers.MenuManager = this.ribbonControl;
            this.gridLookUpEditSelectAddressForAssignedUsers.Name = "gridLookUpEditSelectAddressForAssignedUsers";
            this.gridLookUpEditSelectAddressForAssignedUsers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gridLookUpEditSelectAddressForAssignedUsers.Properties.DisplayMember = "Name";
            this.gridLookUpEditSelectAddressForAssignedUsers.Properties.PopupView = this.gridViewSelectAddress;
            this.gridLookUpEditSelectAddressForAssignedUsers.Size = new System.Drawing.Size(513, 20);
            this.gridLookUpEditSelectAddressForAssignedUsers.StyleController = this.layoutControlRoot;
            this.gridLookUpEditSelectAddressForAssignedUsers.TabIndex = 9;
            this.gridLookUpEditSelectAddressForAssignedUsers.EditValueChanged += new System.EventHandler(this.gridLookUpEditSelectAddressForAssignedUsers_EditValueChanged);
            // 
            // layoutControlItemSelectAddress
            // 
            this.layoutControlItemSelectAddress.Control = this.gridLookUpEditSelectAddressForAssignedUsers;
            this.layoutControlItemSelectAddress.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSelectAddress.Name = "layoutControlItemSelectAddress";
            this.layoutControlItemSelectAddress.Size = new System.Drawing.Size(600, 24);
            this.layoutControlItemSelectAddress.Text = "Select Address";
            this.layoutControlItemSelectAddress.TextSize = new System.Drawing.Size(71, 13);
            // 
            // gridViewSelectAddress
            // 
            this.gridViewSelectAddress.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnAddressForUserAssigned});
            this.gridViewSelectAddress.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewSelectAddress.Name = "gridView1";
            this.gridViewSelectAddress.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSelectAddress.OptionsView.ShowAutoFilterRow = true;
            this.gridViewSelectAddress.OptionsView.ShowColumnHeaders = false;
            this.gridViewSelectAddress.OptionsView.ShowGroupPanel = false;
            this.gridViewSelectAddress.OptionsView.ShowIndicator = false;
            // 
            // gridControlUsersAssignedToAddress
            // 
            this.gridControlUsersAssignedToAddress.Location = new System.Drawing.Point(575, 385);
            this.gridControlUsersAssignedToAddress.MainView = this.gridViewWatchlistAddresses;
            this.gridControlUsersAssignedToAddress.MenuManager = this.ribbonControl;
            this.gridControlUsersAssignedToAddress.Name = "gridControlUsersAssignedToAddress";
            this.gridControlUsersAssignedToAddress.ShowOnlyPredefinedDetails = true;
            this.gridControlUsersAssignedToAddress.Size = new System.Drawing.Size(596, 78);
            this.gridControlUsersAssignedToAddress.TabIndex = 10;
            this.gridControlUsersAssignedToAddress.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewWatchlistAddresses});
            // 
            // gridViewWatchlistAddresses
            // 
            this.gridViewWatchlistAddresses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnAssignedUserName});
            this.gridViewWatchlistAddresses.GridControl = this.gridControlUsersAssignedToAddress;
            this.gridViewWatchlistAddresses.Name = "gridViewWatchlistAddresses";
            this.gridViewWatchlistAddresses.OptionsView.ShowAutoFilterRow = true;
            this.gridViewWatchlistAddresses.OptionsView.ShowColumnHeaders = false;
            this.gridViewWatchlistAddresses.OptionsView.ShowGroupPanel = false;
            this.gridViewWatchlistAddresses.OptionsView.ShowIndicator = false;
            // 
            // layoutControlItemAddressAssignedToUsers
            // 
            this.layoutControlItemAddressAssignedToUsers.Control = this.gridControlUsersAssignedToAddress;
            this.layoutControlItemAddressAssignedToUsers.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemAddressAssignedToUsers.Name = "layoutControlItemAddressAssignedToUsers";
            this.layoutControlItemAddressAssignedToUsers.Size = new System.Drawing.Size(600, 82);
            this.layoutControlItemAddressAssignedToUsers.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAddressAssignedToUsers.TextVisible = false;
            // 
            // gridColumnAssignedUserName
            // 
            this.gridColumnAssignedUserName.Caption = "Assigned UserName";
            this.gridColumnAssignedUserName.FieldName = "User.UserName";
            this.gridColumnAssignedUserName.Name = "gridColumnAssignedUserName";
            this.gridColumnAssignedUserName.OptionsColumn.AllowEdit = false;
            this.gridColumnAssignedUserName.Visible = true;
            this.gridColumnAssignedUserName.VisibleIndex = 0;
            // 
            // gridColumnAddressForUserAssigned
            // 
            this.gridColumnAddressForUserAssigned.Caption = "Address for User Assigned";
            this.gridColumnAddressForUserAssigned.FieldName = "Name";
            this.gridColumnAddressForUserAssigned.Name = "gridColumnAddressForUserAssigned";
            this.gridColumnAddressForUserAssigned.OptionsColumn.AllowEdit = false;
            this.gridColumnAddressForUserAssigned.Visible = true;
            this.gridColumnAddressForUserAssigned.VisibleIndex = 0;
            // 
            // layoutControlGroupUnassignedUsers
            // 
            this.layoutControlGroupUnassignedUsers.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemUnassignedUsers});
            this.layoutControlGroupUnassignedUsers.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupUnassignedUsers.Name = "layoutControlGroupUnassignedUsers";
            this.layoutControlGroupUnassignedUsers.Size = new System.Drawing.Size(624, 151);
            this.layoutControlGroupUnassignedUsers.Text = "Unassigned Users";
            // 
            // layoutControlGroupAddressAssignedToUsers
            // 
            this.layoutControlGroupAddressAssignedToUsers.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSelectAddress,
            this.layoutControlItemAddressAssignedToUsers});
            this.layoutControlGroupAddressAssignedToUsers.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupAddressAssignedToUsers.Name = "layoutControlGroupAddressAssignedToUsers";
            this.layoutControlGroupAddressAssignedToUsers.Size = new System.Drawing.Size(624, 151);
            this.layoutControlGroupAddressAssignedToUsers.Text = "Address Assigned to Users";
            // 
            // AdminControls_NotificationsAndOwnerships
            // 
            this.Controls.Add(this.layoutControlRoot);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.Name = "AdminControls_NotificationsAndOwnerships";
            this.Size = new System.Drawing.Size(1203, 648);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUsersInGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUsersNotificationSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUsersNotificationSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).EndInit();
            this.layoutControlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditFilterAssign.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSelectAddressToUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAddressToUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditEntityIsUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUsersNotificationSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUsersNotificationSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupOwnership)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroupAdminViews)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTabUnassignedUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTabAssignedToAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAssignedToOwnership)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFilterAssign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUsersOwnership)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItemNotificationsOwners)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUnassignedUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUnassignedUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUnassignedUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItemOwnerViews)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditSelectAddressForAssignedUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSelectAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlUsersAssignedToAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewWatchlistAddresses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAddressAssignedToUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUnassignedUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAddressAssignedToUsers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageNotificationsAndOwnership;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraLayout.LayoutControl layoutControlRoot;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControlUsersNotificationSetting;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUsersNotificationSetting;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupUsersNotificationSetting;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUsersNotificationSetting;
        private DevExpress.XtraGrid.GridControl gridControlSelectAddressToUser;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAddressToUser;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupOwnership;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUsersOwnership;
        private DevExpress.XtraLayout.SplitterItem splitterItemNotificationsOwners;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNotificationSystemSetting;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUsersInGroup;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserInGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNotificationSettingGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNotificationSettingSID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserInGroupIsActive;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowOnlyAssignedAddress;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectUser;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOwnerUserName;
        private DevExpress.XtraEditors.TextEdit textEditFilterAssign;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFilterAssign;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAssignCheck;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAssignName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAssignAvailableShort;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAssignAvailableLong;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAssignAvailableInvisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditEntityIsUser;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupOwnership;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSwitchViewAssignedUsers;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroupAdminViews;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTabUnassignedUsers;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTabAssignedToAddress;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAssignedToOwnership;
        private DevExpress.XtraGrid.GridControl gridControlUnassignedUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUnassignedUsers;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUnassignedUsers;
        private DevExpress.XtraLayout.SplitterItem splitterItemOwnerViews;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUnassignedUserName;
        private DevExpress.XtraGrid.GridControl gridControlUsersAssignedToAddress;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewWatchlistAddresses;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditSelectAddressForAssignedUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSelectAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAddressAssignedToUsers;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAssignedUserName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAddressForUserAssigned;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAddressAssignedToUsers;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupUnassignedUsers;
    }
}
