namespace Gartetix.GartetixX.AdminTools
{
    partial class AdminControls_DatabaseManagement
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminControls_DatabaseManagement));
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView1 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItemChangeDatabaseType = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuDatabaseType = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemMsSql = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSqlCe = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSqlCeFindDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSqlCeEnterPathManually = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSqlCeOpenDBFolder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMsSqlEditConnection = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTestDbConnection = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemConfirm = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemDatabaseVersion = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemDatabaseMigration = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItemCleanDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageDatabaseManagement = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupDatabaseManagement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSqlCe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupMsSql = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupData = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDatabaseActions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.popupMenuReportStoreSettings = new DevExpress.XtraBars.PopupMenu(this.components);
            this.layoutControlRoot = new DevExpress.XtraLayout.LayoutControl();
            this.textEditMsSqlPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEditMsSqlUser = new DevExpress.XtraEditors.TextEdit();
            this.textEditMsSqlDatabase = new DevExpress.XtraEditors.TextEdit();
            this.textEditMsSqlServer = new DevExpress.XtraEditors.TextEdit();
            this.textEditSqlCeDatabasePath = new DevExpress.XtraEditors.TextEdit();
            this.chartControlDatabaseUsage = new DevExpress.XtraCharts.ChartControl();
            this.simpleButtonCopyPass = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupSqlCe = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDatabaseUsageChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSqlCeDatabasePath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupMsSql = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupMsSqlDbInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemMsSqlServer = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMsSqlDatabase = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMsSqlUser = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMsSqlPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCopyPass = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemMsSqlBody = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemMsSqlConnectionInfo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.databaseFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.barButtonItemDropDownDbType = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.emptySpaceItemConnectionInfo = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDatabaseType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuReportStoreSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).BeginInit();
            this.layoutControlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMsSqlPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMsSqlUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMsSqlDatabase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMsSqlServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSqlCeDatabasePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlDatabaseUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSqlCe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDatabaseUsageChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSqlCeDatabasePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMsSql)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMsSqlDbInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMsSqlServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMsSqlDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMsSqlUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMsSqlPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCopyPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemMsSqlBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemMsSqlConnectionInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemConnectionInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.ribbonControl.SearchEditItem,
            this.barButtonItemChangeDatabaseType,
            this.barButtonItemMsSql,
            this.barButtonItemSqlCe,
            this.barButtonItemSqlCeFindDatabase,
            this.barButtonItemSqlCeEnterPathManually,
            this.barButtonItemSqlCeOpenDBFolder,
            this.barButtonItemMsSqlEditConnection,
            this.barButtonItemTestDbConnection,
            this.barButtonItemConfirm,
            this.barButtonItemCancel,
            this.barStaticItemDatabaseVersion,
            this.barStaticItemDatabaseMigration,
            this.barButtonItemCleanDatabase});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 37;
            this.ribbonControl.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageDatabaseManagement});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1});
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1203, 115);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl.Merge += new DevExpress.XtraBars.Ribbon.RibbonMergeEventHandler(this.ribbonControl_Merge);
            // 
            // barButtonItemChangeDatabaseType
            // 
            this.barButtonItemChangeDatabaseType.ActAsDropDown = true;
            this.barButtonItemChangeDatabaseType.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemChangeDatabaseType.Caption = "Change Database Type";
            this.barButtonItemChangeDatabaseType.DropDownControl = this.popupMenuDatabaseType;
            this.barButtonItemChangeDatabaseType.Id = 1;
            this.barButtonItemChangeDatabaseType.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemChangeDatabaseType.ImageOptions.SvgImage")));
            this.barButtonItemChangeDatabaseType.Name = "barButtonItemChangeDatabaseType";
            this.barButtonItemChangeDatabaseType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemChangeDatabaseType_ItemClick);
            // 
            // popupMenuDatabaseType
            // 
            this.popupMenuDatabaseType.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.True;
            this.popupMenuDatabaseType.ItemLinks.Add(this.barButtonItemMsSql);
            this.popupMenuDatabaseType.ItemLinks.Add(this.barButtonItemSqlCe);
            this.popupMenuDatabaseType.Name = "popupMenuDatabaseType";
            this.popupMenuDatabaseType.Ribbon = this.ribbonControl;
            // 
            // barButtonItemMsSql
            // 
            this.barButtonItemMsSql.Caption = "Microsoft SQL Server";
            this.barButtonItemMsSql.Id = 2;
            this.barButtonItemMsSql.Name = "barButtonItemMsSql";
            this.barButtonItemMsSql.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMsSql_ItemClick);
            // 
            // barButtonItemSqlCe
            // 
            this.barButtonItemSqlCe.Caption = "SQL Compact Edition";
            this.barButtonItemSqlCe.Id = 3;
            this.barButtonItemSqlCe.Name = "barButtonItemSqlCe";
            this.barButtonItemSqlCe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSqlCe_ItemClick);
            // 
            // barButtonItemSqlCeFindDatabase
            // 
            this.barButtonItemSqlCeFindDatabase.Caption = "Find Database";
            this.barButtonItemSqlCeFindDatabase.Id = 4;
            this.barButtonItemSqlCeFindDatabase.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemSqlCeFindDatabase.ImageOptions.SvgImage")));
            this.barButtonItemSqlCeFindDatabase.Name = "barButtonItemSqlCeFindDatabase";
            this.barButtonItemSqlCeFindDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSqlCeFindDatabase_ItemClick);
            // 
            // barButtonItemSqlCeEnterPathManually
            // 
            this.barButtonItemSqlCeEnterPathManually.Caption = "Enter Path Manually";
            this.barButtonItemSqlCeEnterPathManually.Id = 5;
            this.barButtonItemSqlCeEnterPathManually.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemSqlCeEnterPathManually.ImageOptions.SvgImage")));
            this.barButtonItemSqlCeEnterPathManually.Name = "barButtonItemSqlCeEnterPathManually";
            this.barButtonItemSqlCeEnterPathManually.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSqlCeEnterPathManually_ItemClick);
            // 
            // barButtonItemSqlCeOpenDBFolder
            // 
            this.barButtonItemSqlCeOpenDBFolder.Caption = "Open Database Folder";
            this.barButtonItemSqlCeOpenDBFolder.Id = 6;
            this.barButtonItemSqlCeOpenDBFolder.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemSqlCeOpenDBFolder.ImageOptions.SvgImage")));
            this.barButtonItemSqlCeOpenDBFolder.Name = "barButtonItemSqlCeOpenDBFolder";
            this.barButtonItemSqlCeOpenDBFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenDBFolder_ItemClick);
            // 
            // barButtonItemMsSqlEditConnection
            // 
            this.barButtonItemMsSqlEditConnection.Caption = "Edit Database Connection";
            this.barButtonItemMsSqlEditConnection.Id = 7;
            this.barButtonItemMsSqlEditConnection.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemMsSqlEditConnection.ImageOptions.SvgImage")));
            this.barButtonItemMsSqlEditConnection.Name = "barButtonItemMsSqlEditConnection";
            this.barButtonItemMsSqlEditConnection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMsSqlEditConnection_ItemClick);
            // 
            // barButtonItemTestDbConnection
            // 
            this.barButtonItemTestDbConnection.Caption = "Test Connection";
            this.barButtonItemTestDbConnection.Id = 10;
            this.barButtonItemTestDbConnection.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemTestDbConnection.ImageOptions.SvgImage")));
            this.barButtonItemTestDbConnection.Name = "barButtonItemTestDbConnection";
            this.barButtonItemTestDbConnection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTestDbConnection_ItemClick);
            // 
            // barButtonItemConfirm
            // 
            this.barButtonItemConfirm.Caption = "Confirm";
            this.barButtonItemConfirm.Id = 11;
            this.barButtonItemConfirm.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemConfirm.ImageOptions.Image")));
            this.barButtonItemConfirm.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemConfirm.ImageOptions.LargeImage")));
            this.barButtonItemConfirm.Name = "barButtonItemConfirm";
            this.barButtonItemConfirm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConfirm_ItemClick);
            // 
            // barButtonItemCancel
            // 
            this.barButtonItemCancel.Caption = "Cancel";
            this.barButtonItemCancel.Id = 12;
            this.barButtonItemCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemCancel.ImageOptions.Image")));
            this.barButtonItemCancel.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemCancel.ImageOptions.LargeImage")));
            this.barButtonItemCancel.Name = "barButtonItemCancel";
            this.barButtonItemCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCancel_ItemClick);
            // 
            // barStaticItemDatabaseVersion
            // 
            this.barStaticItemDatabaseVersion.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItemDatabaseVersion.Caption = "Database Version: 1.2.3.4";
            this.barStaticItemDatabaseVersion.Id = 13;
            this.barStaticItemDatabaseVersion.Name = "barStaticItemDatabaseVersion";
            // 
            // barStaticItemDatabaseMigration
            // 
            this.barStaticItemDatabaseMigration.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItemDatabaseMigration.Caption = "Latest Migration: 34";
            this.barStaticItemDatabaseMigration.Id = 14;
            this.barStaticItemDatabaseMigration.Name = "barStaticItemDatabaseMigration";
            // 
            // barButtonItemCleanDatabase
            // 
            this.barButtonItemCleanDatabase.Caption = "Clean up Database";
            this.barButtonItemCleanDatabase.Id = 15;
            this.barButtonItemCleanDatabase.ImageOptions.SvgImage = global::Gartetix.GartetixX.Resources.SvgResources.CleanUpDatabase;
            this.barButtonItemCleanDatabase.Name = "barButtonItemCleanDatabase";
            this.barButtonItemCleanDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCleanDatabase_ItemClick);
            // 
            // ribbonPageDatabaseManagement
            // 
            this.ribbonPageDatabaseManagement.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupDatabaseManagement,
            this.ribbonPageGroupSqlCe,
            this.ribbonPageGroupMsSql,
            this.ribbonPageGroupData,
            this.ribbonPageGroupDatabaseActions});
            this.ribbonPageDatabaseManagement.Name = "ribbonPageDatabaseManagement";
            this.ribbonPageDatabaseManagement.Text = "Manage Database";
            // 
            // ribbonPageGroupDatabaseManagement
            // 
            this.ribbonPageGroupDatabaseManagement.ItemLinks.Add(this.barButtonItemChangeDatabaseType);
            this.ribbonPageGroupDatabaseManagement.ItemLinks.Add(this.barButtonItemTestDbConnection);
            this.ribbonPageGroupDatabaseManagement.Name = "ribbonPageGroupDatabaseManagement";
            this.ribbonPageGroupDatabaseManagement.Text = "Database";
            // 
            // ribbonPageGroupSqlCe
            // 
            this.ribbonPageGroupSqlCe.ItemLinks.Add(this.barButtonItemSqlCeFindDatabase);
            this.ribbonPageGroupSqlCe.ItemLinks.Add(this.barButtonItemSqlCeEnterPathManually);
            this.ribbonPageGroupSqlCe.ItemLinks.Add(this.barButtonItemSqlCeOpenDBFolder);
            this.ribbonPageGroupSqlCe.Name = "ribbonPageGroupSqlCe";
            this.ribbonPageGroupSqlCe.Text = "Sql CE";
            this.ribbonPageGroupSqlCe.Visible = false;
            // 
            // ribbonPageGroupMsSql
            // 
            this.ribbonPageGroupMsSql.ItemLinks.Add(this.barButtonItemMsSqlEditConnection);
            this.ribbonPageGroupMsSql.Name = "ribbonPageGroupMsSql";
            this.ribbonPageGroupMsSql.Text = "MS Sql Server";
            this.ribbonPageGroupMsSql.Visible = false;
            // 
            // ribbonPageGroupData
            // 
            this.ribbonPageGroupData.Alignment = DevExpress.XtraBars.Ribbon.RibbonPageGroupAlignment.Far;
            this.ribbonPageGroupData.ItemLinks.Add(this.barButtonItemCancel);
            this.ribbonPageGroupData.ItemLinks.Add(this.barButtonItemConfirm);
            this.ribbonPageGroupData.Name = "ribbonPageGroupData";
            this.ribbonPageGroupData.Text = "Data";
            this.ribbonPageGroupData.Visible = false;
            // 
            // ribbonPageGroupDatabaseActions
            // 
            this.ribbonPageGroupDatabaseActions.ItemLinks.Add(this.barButtonItemCleanDatabase);
            this.ribbonPageGroupDatabaseActions.Name = "ribbonPageGroupDatabaseActions";
            this.ribbonPageGroupDatabaseActions.Text = "Database Action";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.MaskSettings.Set("mask", "N00");
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.AutoUpdateMergedBars = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItemDatabaseVersion);
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItemDatabaseMigration);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 620);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1203, 28);
            // 
            // popupMenuReportStoreSettings
            // 
            this.popupMenuReportStoreSettings.Name = "popupMenuReportStoreSettings";
            this.popupMenuReportStoreSettings.Ribbon = this.ribbonControl;
            // 
            // layoutControlRoot
            // 
            this.layoutControlRoot.AllowCustomization = false;
            this.layoutControlRoot.Controls.Add(this.textEditMsSqlPassword);
            this.layoutControlRoot.Controls.Add(this.textEditMsSqlUser);
            this.layoutControlRoot.Controls.Add(this.textEditMsSqlDatabase);
            this.layoutControlRoot.Controls.Add(this.textEditMsSqlServer);
            this.layoutControlRoot.Controls.Add(this.textEditSqlCeDatabasePath);
            this.layoutControlRoot.Controls.Add(this.chartControlDatabaseUsage);
            this.layoutControlRoot.Controls.Add(this.simpleButtonCopyPass);
            this.layoutControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlRoot.Location = new System.Drawing.Point(0, 115);
            this.layoutControlRoot.Name = "layoutControlRoot";
            this.layoutControlRoot.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(201, 466, 1199, 685);
            this.layoutControlRoot.Root = this.Root;
            this.layoutControlRoot.Size = new System.Drawing.Size(1203, 505);
            this.layoutControlRoot.TabIndex = 2;
            this.layoutControlRoot.Text = "layoutControl1";
            // 
            // textEditMsSqlPassword
            // 
            this.textEditMsSqlPassword.EditValue = "<password>";
            this.textEditMsSqlPassword.Location = new System.Drawing.Point(711, 115);
            this.textEditMsSqlPassword.MenuManager = this.ribbonControl;
            this.textEditMsSqlPassword.Name = "textEditMsSqlPassword";
            this.textEditMsSqlPassword.Properties.PasswordChar = '*';
            this.textEditMsSqlPassword.Properties.ReadOnly = true;
            this.textEditMsSqlPassword.Size = new System.Drawing.Size(144, 20);
            this.textEditMsSqlPassword.StyleController = this.layoutControlRoot;
            this.textEditMsSqlPassword.TabIndex = 12;
            // 
            // textEditMsSqlUser
            // 
            this.textEditMsSqlUser.EditValue = "gartetix";
            this.textEditMsSqlUser.Location = new System.Drawing.Point(711, 91);
            this.textEditMsSqlUser.MenuManager = this.ribbonControl;
            this.textEditMsSqlUser.Name = "textEditMsSqlUser";
            this.textEditMsSqlUser.Properties.ReadOnly = true;
            this.textEditMsSqlUser.Size = new System.Drawing.Size(144, 20);
            this.textEditMsSqlUser.StyleController = this.layoutControlRoot;
            this.textEditMsSqlUser.TabIndex = 11;
            // 
            // textEditMsSqlDatabase
            // 
            this.textEditMsSqlDatabase.EditValue = "gartetixDB";
            this.textEditMsSqlDatabase.Location = new System.Drawing.Point(711, 67);
            this.textEditMsSqlDatabase.MenuManager = this.ribbonControl;
            this.textEditMsSqlDatabase.Name = "textEditMsSqlDatabase";
            this.textEditMsSqlDatabase.Properties.ReadOnly = true;
            this.textEditMsSqlDatabase.Size = new System.Drawing.Size(144, 20);
            this.textEditMsSqlDatabase.StyleController = this.layoutControlRoot;
            this.textEditMsSqlDatabase.TabIndex = 10;
            // 
            // textEditMsSqlServer
            // 
            this.textEditMsSqlServer.EditValue = "MsSql";
            this.textEditMsSqlServer.Location = new System.Drawing.Point(711, 43);
            this.textEditMsSqlServer.MenuManager = this.ribbonControl;
            this.textEditMsSqlServer.Name = "textEditMsSqlServer";
            this.textEditMsSqlServer.Properties.ReadOnly = true;
            this.textEditMsSqlServer.Size = new System.Drawing.Size(144, 20);
            this.textEditMsSqlServer.StyleController = this.layoutControlRoot;
            this.textEditMsSqlServer.TabIndex = 9;
            // 
            // textEditSqlCeDatabasePath
            // 
            this.textEditSqlCeDatabasePath.EditValue = "C:\\GartetixX\\GartetixX.sdf";
            this.textEditSqlCeDatabasePath.Location = new System.Drawing.Point(111, 16);
            this.textEditSqlCeDatabasePath.MenuManager = this.ribbonControl;
            this.textEditSqlCeDatabasePath.Name = "textEditSqlCeDatabasePath";
            this.textEditSqlCeDatabasePath.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.textEditSqlCeDatabasePath.Properties.Appearance.Options.UseFont = true;
            this.textEditSqlCeDatabasePath.Properties.EditValueChangedDelay = 2;
            this.textEditSqlCeDatabasePath.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.textEditSqlCeDatabasePath.Properties.ReadOnly = true;
            this.textEditSqlCeDatabasePath.Size = new System.Drawing.Size(493, 24);
            this.textEditSqlCeDatabasePath.StyleController = this.layoutControlRoot;
            this.textEditSqlCeDatabasePath.TabIndex = 8;
            this.textEditSqlCeDatabasePath.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEditSqlCeDatabasePath_EditValueChanging);
            // 
            // chartControlDatabaseUsage
            // 
            this.chartControlDatabaseUsage.AppearanceNameSerializable = "Dark";
            this.chartControlDatabaseUsage.Location = new System.Drawing.Point(12, 48);
            this.chartControlDatabaseUsage.Name = "chartControlDatabaseUsage";
            this.chartControlDatabaseUsage.PaletteBaseColorNumber = 1;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.Name = "Series 1";
            series1.View = pieSeriesView1;
            this.chartControlDatabaseUsage.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1};
            this.chartControlDatabaseUsage.Size = new System.Drawing.Size(592, 445);
            this.chartControlDatabaseUsage.TabIndex = 4;
            chartTitle1.Dock = DevExpress.XtraCharts.ChartTitleDockStyle.Bottom;
            this.chartControlDatabaseUsage.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            // 
            // simpleButtonCopyPass
            // 
            this.simpleButtonCopyPass.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButtonCopyPass.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButtonCopyPass.ImageOptions.SvgImage")));
            this.simpleButtonCopyPass.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButtonCopyPass.Location = new System.Drawing.Point(620, 156);
            this.simpleButtonCopyPass.Name = "simpleButtonCopyPass";
            this.simpleButtonCopyPass.Size = new System.Drawing.Size(235, 37);
            this.simpleButtonCopyPass.StyleController = this.layoutControlRoot;
            this.simpleButtonCopyPass.TabIndex = 15;
            this.simpleButtonCopyPass.Text = "Copy Password";
            this.simpleButtonCopyPass.Click += new System.EventHandler(this.simpleButtonCopyPass_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupSqlCe,
            this.layoutControlGroupMsSql});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1203, 505);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroupSqlCe
            // 
            this.layoutControlGroupSqlCe.GroupBordersVisible = false;
            this.layoutControlGroupSqlCe.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDatabaseUsageChart,
            this.layoutControlItemSqlCeDatabasePath});
            this.layoutControlGroupSqlCe.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupSqlCe.Name = "layoutControlGroupSqlCe";
            this.layoutControlGroupSqlCe.Size = new System.Drawing.Size(596, 485);
            this.layoutControlGroupSqlCe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemDatabaseUsageChart
            // 
            this.layoutControlItemDatabaseUsageChart.Control = this.chartControlDatabaseUsage;
            this.layoutControlItemDatabaseUsageChart.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItemDatabaseUsageChart.Name = "layoutControlItemDatabaseUsageChart";
            this.layoutControlItemDatabaseUsageChart.Size = new System.Drawing.Size(596, 449);
            this.layoutControlItemDatabaseUsageChart.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDatabaseUsageChart.TextVisible = false;
            // 
            // layoutControlItemSqlCeDatabasePath
            // 
            this.layoutControlItemSqlCeDatabasePath.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10F);
            this.layoutControlItemSqlCeDatabasePath.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemSqlCeDatabasePath.Control = this.textEditSqlCeDatabasePath;
            this.layoutControlItemSqlCeDatabasePath.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSqlCeDatabasePath.Name = "layoutControlItemSqlCeDatabasePath";
            this.layoutControlItemSqlCeDatabasePath.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 6, 6);
            this.layoutControlItemSqlCeDatabasePath.Size = new System.Drawing.Size(596, 36);
            this.layoutControlItemSqlCeDatabasePath.Text = "Database Path:";
            this.layoutControlItemSqlCeDatabasePath.TextSize = new System.Drawing.Size(87, 16);
            // 
            // layoutControlGroupMsSql
            // 
            this.layoutControlGroupMsSql.GroupBordersVisible = false;
            this.layoutControlGroupMsSql.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupMsSqlDbInfo,
            this.emptySpaceItemMsSqlBody,
            this.emptySpaceItemMsSqlConnectionInfo});
            this.layoutControlGroupMsSql.Location = new System.Drawing.Point(596, 0);
            this.layoutControlGroupMsSql.Name = "layoutControlGroupMsSql";
            this.layoutControlGroupMsSql.Size = new System.Drawing.Size(587, 485);
            this.layoutControlGroupMsSql.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroupMsSqlDbInfo
            // 
            this.layoutControlGroupMsSqlDbInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMsSqlServer,
            this.layoutControlItemMsSqlDatabase,
            this.layoutControlItemMsSqlUser,
            this.layoutControlItemMsSqlPassword,
            this.layoutControlItemCopyPass,
            this.emptySpaceItemConnectionInfo});
            this.layoutControlGroupMsSqlDbInfo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupMsSqlDbInfo.Name = "layoutControlGroupMsSqlDbInfo";
            this.layoutControlGroupMsSqlDbInfo.Size = new System.Drawing.Size(263, 197);
            this.layoutControlGroupMsSqlDbInfo.Text = "Database Connection Info";
            // 
            // layoutControlItemMsSqlServer
            // 
            this.layoutControlItemMsSqlServer.Control = this.textEditMsSqlServer;
            this.layoutControlItemMsSqlServer.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemMsSqlServer.Name = "layoutControlItemMsSqlServer";
            this.layoutControlItemMsSqlServer.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItemMsSqlServer.Text = "Sql Server:";
            this.layoutControlItemMsSqlServer.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItemMsSqlDatabase
            // 
            this.layoutControlItemMsSqlDatabase.Control = this.textEditMsSqlDatabase;
            this.layoutControlItemMsSqlDatabase.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemMsSqlDatabase.Name = "layoutControlItemMsSqlDatabase";
            this.layoutControlItemMsSqlDatabase.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItemMsSqlDatabase.Text = "Database:";
            this.layoutControlItemMsSqlDatabase.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItemMsSqlUser
            // 
            this.layoutControlItemMsSqlUser.Control = this.textEditMsSqlUser;
            this.layoutControlItemMsSqlUser.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemMsSqlUser.Name = "layoutControlItemMsSqlUser";
            this.layoutControlItemMsSqlUser.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItemMsSqlUser.Text = "User:";
            this.layoutControlItemMsSqlUser.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItemMsSqlPassword
            // 
            this.layoutControlItemMsSqlPassword.Control = this.textEditMsSqlPassword;
            this.layoutControlItemMsSqlPassword.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemMsSqlPassword.Name = "layoutControlItemMsSqlPassword";
            this.layoutControlItemMsSqlPassword.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItemMsSqlPassword.Text = "Password:";
            this.layoutControlItemMsSqlPassword.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItemCopyPass
            // 
            this.layoutControlItemCopyPass.Control = this.simpleButtonCopyPass;
            this.layoutControlItemCopyPass.Location = new System.Drawing.Point(0, 113);
            this.layoutControlItemCopyPass.Name = "layoutControlItemCopyPass";
            this.layoutControlItemCopyPass.Size = new System.Drawing.Size(239, 41);
            this.layoutControlItemCopyPass.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCopyPass.TextVisible = false;
            // 
            // emptySpaceItemMsSqlBody
            // 
            this.emptySpaceItemMsSqlBody.AllowHotTrack = false;
            this.emptySpaceItemMsSqlBody.Location = new System.Drawing.Point(0, 197);
            this.emptySpaceItemMsSqlBody.Name = "emptySpaceItemMsSqlBody";
            this.emptySpaceItemMsSqlBody.Size = new System.Drawing.Size(587, 288);
            this.emptySpaceItemMsSqlBody.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemMsSqlConnectionInfo
            // 
            this.emptySpaceItemMsSqlConnectionInfo.AllowHotTrack = false;
            this.emptySpaceItemMsSqlConnectionInfo.Location = new System.Drawing.Point(263, 0);
            this.emptySpaceItemMsSqlConnectionInfo.Name = "emptySpaceItemMsSqlConnectionInfo";
            this.emptySpaceItemMsSqlConnectionInfo.Size = new System.Drawing.Size(324, 197);
            this.emptySpaceItemMsSqlConnectionInfo.TextSize = new System.Drawing.Size(0, 0);
            // 
            // databaseFileDialog
            // 
            this.databaseFileDialog.DefaultExt = "sdf";
            this.databaseFileDialog.FileName = "GartetixX.sdf";
            // 
            // barButtonItemDropDownDbType
            // 
            this.barButtonItemDropDownDbType.ActAsDropDown = true;
            this.barButtonItemDropDownDbType.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemDropDownDbType.Caption = "Change Database Type";
            this.barButtonItemDropDownDbType.DropDownControl = this.popupMenuDatabaseType;
            this.barButtonItemDropDownDbType.Id = 1;
            this.barButtonItemDropDownDbType.Name = "barButtonItemDropDownDbType";
            // 
            // ribbonPageGroupSettings
            // 
            this.ribbonPageGroupSettings.Name = "ribbonPageGroupSettings";
            this.ribbonPageGroupSettings.Text = "Settings";
            // 
            // emptySpaceItemConnectionInfo
            // 
            this.emptySpaceItemConnectionInfo.AllowHotTrack = false;
            this.emptySpaceItemConnectionInfo.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItemConnectionInfo.Name = "emptySpaceItemConnectionInfo";
            this.emptySpaceItemConnectionInfo.Size = new System.Drawing.Size(239, 17);
            this.emptySpaceItemConnectionInfo.TextSize = new System.Drawing.Size(0, 0);
            // 
            // AdminControls_DatabaseManagement
            // 
            this.Controls.Add(this.layoutControlRoot);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.Name = "AdminControls_DatabaseManagement";
            this.Size = new System.Drawing.Size(1203, 648);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDatabaseType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuReportStoreSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).EndInit();
            this.layoutControlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditMsSqlPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMsSqlUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMsSqlDatabase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMsSqlServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSqlCeDatabasePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlDatabaseUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSqlCe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDatabaseUsageChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSqlCeDatabasePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMsSql)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMsSqlDbInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMsSqlServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMsSqlDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMsSqlUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMsSqlPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCopyPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemMsSqlBody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemMsSqlConnectionInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemConnectionInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageDatabaseManagement;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDatabaseManagement;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemChangeDatabaseType;
        private DevExpress.XtraBars.PopupMenu popupMenuDatabaseType;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMsSql;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSqlCe;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSqlCeFindDatabase;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSqlCeEnterPathManually;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSqlCeOpenDBFolder;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSqlCe;
        private DevExpress.XtraLayout.LayoutControl layoutControlRoot;
        private DevExpress.XtraEditors.TextEdit textEditSqlCeDatabasePath;
        private DevExpress.XtraCharts.ChartControl chartControlDatabaseUsage;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSqlCe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDatabaseUsageChart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSqlCeDatabasePath;
        private System.Windows.Forms.OpenFileDialog databaseFileDialog;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMsSqlEditConnection;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupMsSql;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTestDbConnection;
        private DevExpress.XtraEditors.TextEdit textEditMsSqlPassword;
        private DevExpress.XtraEditors.TextEdit textEditMsSqlUser;
        private DevExpress.XtraEditors.TextEdit textEditMsSqlDatabase;
        private DevExpress.XtraEditors.TextEdit textEditMsSqlServer;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMsSql;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMsSqlDbInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMsSqlServer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMsSqlDatabase;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMsSqlUser;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMsSqlPassword;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemMsSqlBody;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemMsSqlConnectionInfo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConfirm;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancel;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupData;
        private DevExpress.XtraBars.BarStaticItem barStaticItemDatabaseVersion;
        private DevExpress.XtraBars.BarStaticItem barStaticItemDatabaseMigration;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCleanDatabase;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDatabaseActions;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDropDownDbType;
        private DevExpress.XtraBars.PopupMenu popupMenuReportStoreSettings;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopyPass;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCopyPass;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSettings;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemConnectionInfo;
    }
}
