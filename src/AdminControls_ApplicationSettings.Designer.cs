namespace Gartetix.GartetixX.AdminTools
{
    partial class AdminControls_ApplicationSettings
    {
        /// <summary>
        /// InitializeComponent definition
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminControls_ApplicationSettings));
            ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barStaticItemDatabaseVersion = new DevExpress.XtraBars.BarStaticItem();
            barStaticItemDatabaseMigration = new DevExpress.XtraBars.BarStaticItem();
            barButtonItemStorePrintByPdf = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemStoreOnlyToDb = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemStoreNone = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemImageQuality_Low = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemImageQuality_Medium = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemImageQuality_High = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemImageQuality_Min = new DevExpress.XtraBars.BarButtonItem();
            barCheckItemGeneralGroup = new DevExpress.XtraBars.BarCheckItem();
            barButtonItemAbsenceAllowance_Never = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemAbsenceAllowance_15Minutes = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemAbsenceAllowance_30Minutes = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemAbsenceAllowance_60Minutes = new DevExpress.XtraBars.BarButtonItem();
            barCheckItemProtocollingGroup = new DevExpress.XtraBars.BarCheckItem();
            barButtonItemMIGSaveSettings = new DevExpress.XtraBars.BarButtonItem();
            barCheckItemMIGSettings = new DevExpress.XtraBars.BarCheckItem();
            barButtonItemMIGSync = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemMIGExport = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemMIGReapplyAttributes = new DevExpress.XtraBars.BarButtonItem();
            barCheckItemApplicationStyling = new DevExpress.XtraBars.BarCheckItem();
            ribbonPageApplicationSettings = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroupCategories = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupMIGSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            popupMenuReportStoreSettings = new DevExpress.XtraBars.PopupMenu(components);
            popupMenuImageQuality = new DevExpress.XtraBars.PopupMenu(components);
            layoutControlRoot = new DevExpress.XtraLayout.LayoutControl();
            simpleButtonAppStylingApply = new DevExpress.XtraEditors.SimpleButton();
            textEditAppSuffix = new DevExpress.XtraEditors.TextEdit();
            colorPickEditAppBorderColor = new DevExpress.XtraEditors.ColorPickEdit();
            dateEditMIGCylceStart = new DevExpress.XtraEditors.DateEdit();
            textEditMIGGrunddatenProjectId = new DevExpress.XtraEditors.TextEdit();
            textEditMIGSuchkreisProjectId = new DevExpress.XtraEditors.TextEdit();
            textEditMIGKandidatProjectId = new DevExpress.XtraEditors.TextEdit();
            textEditMIGSuchkreiseTableName = new DevExpress.XtraEditors.TextEdit();
            textEditMIGGrunddatenTableName = new DevExpress.XtraEditors.TextEdit();
            textEditMIGKontakteTableName = new DevExpress.XtraEditors.TextEdit();
            buttonEditMIGGrunddatenPath = new DevExpress.XtraEditors.ButtonEdit();
            buttonEditMIGSuchkreisePath = new DevExpress.XtraEditors.ButtonEdit();
            buttonEditMIGKontaktePath = new DevExpress.XtraEditors.ButtonEdit();
            checkButtonRemoteCompatibility = new DevExpress.XtraEditors.CheckButton();
            checkButtonMandatoryChapterLong = new DevExpress.XtraEditors.CheckButton();
            spinEditMaxAttachmentSize = new DevExpress.XtraEditors.SpinEdit();
            dropDownButtonImageQuality = new DevExpress.XtraEditors.DropDownButton();
            dropDownButtonReportStoreSetting = new DevExpress.XtraEditors.DropDownButton();
            checkButtonStoreAttachments = new DevExpress.XtraEditors.CheckButton();
            dropDownButtonNotifyAtAbsence = new DevExpress.XtraEditors.DropDownButton();
            popupMenuAbsenceNotification = new DevExpress.XtraBars.PopupMenu(components);
            checkButtonUsageSummaryUponLoginFailed = new DevExpress.XtraEditors.CheckButton();
            buttonEditMIGExportPathSuchkreiseAndKandidaten = new DevExpress.XtraEditors.ButtonEdit();
            buttonEditMIGExportPathOnlyKandidaten = new DevExpress.XtraEditors.ButtonEdit();
            buttonEditMIGDefaultPathSpecialReport = new DevExpress.XtraEditors.ButtonEdit();
            checkButtonUseDirectXDrawing = new DevExpress.XtraEditors.CheckButton();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroupSettings = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroupGeneralSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupLicenceSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemUsageSummaryUponLoginFailed = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItemLicenceSetting = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleSeparatorLicenceSettingFirst = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlItemNotifyAtAbsence = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparatorLicenceSettingSecond = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlGroupNetwork = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemRemoteCompatibility = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItemNetworkSettingsFirst = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroupAppStyling = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemAppBorderColor = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItemAppStyling = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleSeparatorAppStylingFirst = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlItemAppSuffix = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupProtocollingSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupDatabaseStorageSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemStoreAttachments = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItemDatabaseStorageSettings = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleSeparatorDBStorageSettingFirst = new DevExpress.XtraLayout.SimpleSeparator();
            simpleSeparatorDBStorageSettingSecond = new DevExpress.XtraLayout.SimpleSeparator();
            simpleSeparatorDBStorageSettingThird = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlItemReportStoreSetting = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemImageQuality = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemMaxAttachmentSize = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItemMaxAttachmenSize = new DevExpress.XtraLayout.SimpleLabelItem();
            emptySpaceItemMaxAttachmentSizeBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItemMaxAttachmentSizeTop = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleSeparatorDBStorageSettingFourth = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlGroupProtocollReport = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemMandatoryChapterLong = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItemProtocollReportSettings = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleSeparatorProtocollReportFirst = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlItemDirectXDrawing = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparatorDirectX = new DevExpress.XtraLayout.SimpleSeparator();
            emptySpaceItemProtocollingSettings = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroupMIGSettingsTab = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupMIGExternalDbSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemMIGKontaktePath = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemMIGKontakteTableName = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemMIGSuchkreisePath = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemMIGSuchkreiseTableName = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemMIGGrunddatenPath = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemMIGGrunddatenTableName = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItemMIGSettings = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroupMIGDefaultProjects = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemMIGKandidatProjectId = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemMIGSuchkreisProjectId = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemMIGGrunddatenProjectId = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroupMIGSync = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemMIGCycleStart = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItemMIGSync = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItemMIGExportPathSuchkreiseAndKandidaten = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparatorSync = new DevExpress.XtraLayout.SimpleSeparator();
            layoutControlItemMIGDefaultPathSpecialReport = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemMIGExportPathOnlyCandidates = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            barButtonItemDropDownDbType = new DevExpress.XtraBars.BarButtonItem();
            openFileDialog = new System.Windows.Forms.OpenFileDialog();
            simpleButtonRunNormalization = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItemRunNormalization = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupSearchBot = new DevExpress.XtraLayout.LayoutControlGroup();
            lookUpEditPrimarySearchLanguage = new DevExpress.XtraEditors.LookUpEdit();
            layoutControlItemPrimarySearchLanguage = new DevExpress.XtraLayout.LayoutControlItem();
            simpleSeparatorProtocolSearch = new DevExpress.XtraLayout.SimpleSeparator();
            emptySpaceItemPrimarySearchLanguage = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItemSearchBot = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)ribbonControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuReportStoreSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuImageQuality).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlRoot).BeginInit();
            layoutControlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEditAppSuffix.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditAppBorderColor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditMIGCylceStart.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEditMIGCylceStart.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditMIGGrunddatenProjectId.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditMIGSuchkreisProjectId.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditMIGKandidatProjectId.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditMIGSuchkreiseTableName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditMIGGrunddatenTableName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditMIGKontakteTableName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMIGGrunddatenPath.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMIGSuchkreisePath.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMIGKontaktePath.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditMaxAttachmentSize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuAbsenceNotification).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMIGExportPathSuchkreiseAndKandidaten.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMIGExportPathOnlyKandidaten.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMIGDefaultPathSpecialReport.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroupSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupGeneralSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupLicenceSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemUsageSummaryUponLoginFailed).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemLicenceSetting).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorLicenceSettingFirst).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemNotifyAtAbsence).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorLicenceSettingSecond).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupNetwork).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRemoteCompatibility).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemNetworkSettingsFirst).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAppStyling).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAppBorderColor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemAppStyling).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorAppStylingFirst).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAppSuffix).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupProtocollingSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupDatabaseStorageSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemStoreAttachments).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemDatabaseStorageSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorDBStorageSettingFirst).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorDBStorageSettingSecond).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorDBStorageSettingThird).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemReportStoreSetting).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemImageQuality).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMaxAttachmentSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItemMaxAttachmenSize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemMaxAttachmentSizeBottom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemMaxAttachmentSizeTop).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorDBStorageSettingFourth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupProtocollReport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMandatoryChapterLong).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemProtocollReportSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorProtocollReportFirst).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemDirectXDrawing).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorDirectX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemProtocollingSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMIGSettingsTab).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMIGExternalDbSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGKontaktePath).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGKontakteTableName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGSuchkreisePath).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGSuchkreiseTableName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGGrunddatenPath).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGGrunddatenTableName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemMIGSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMIGDefaultProjects).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGKandidatProjectId).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGSuchkreisProjectId).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGGrunddatenProjectId).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMIGSync).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGCycleStart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemMIGSync).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGExportPathSuchkreiseAndKandidaten).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorSync).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGDefaultPathSpecialReport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGExportPathOnlyCandidates).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRunNormalization).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupSearchBot).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditPrimarySearchLanguage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPrimarySearchLanguage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorProtocolSearch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemPrimarySearchLanguage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemSearchBot).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl
            // 
            ribbonControl.ExpandCollapseItem.Id = 0;
            ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl.ExpandCollapseItem, ribbonControl.SearchEditItem, barStaticItemDatabaseVersion, barStaticItemDatabaseMigration, barButtonItemStorePrintByPdf, barButtonItemStoreOnlyToDb, barButtonItemStoreNone, barButtonItemImageQuality_Low, barButtonItemImageQuality_Medium, barButtonItemImageQuality_High, barButtonItemImageQuality_Min, barCheckItemGeneralGroup, barButtonItemAbsenceAllowance_Never, barButtonItemAbsenceAllowance_15Minutes, barButtonItemAbsenceAllowance_30Minutes, barButtonItemAbsenceAllowance_60Minutes, barCheckItemProtocollingGroup, barButtonItemMIGSaveSettings, barCheckItemMIGSettings, barButtonItemMIGSync, barButtonItemMIGExport, barButtonItemMIGReapplyAttributes, barCheckItemApplicationStyling });
            ribbonControl.Location = new System.Drawing.Point(0, 0);
            ribbonControl.MaxItemId = 52;
            ribbonControl.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
            ribbonControl.Name = "ribbonControl";
            ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPageApplicationSettings });
            ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemSpinEdit1 });
            ribbonControl.ShowToolbarCustomizeItem = false;
            ribbonControl.Size = new System.Drawing.Size(1203, 115);
            ribbonControl.StatusBar = ribbonStatusBar;
            ribbonControl.Toolbar.ShowCustomizeItem = false;
            ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            ribbonControl.Merge += ribbonControl_Merge;
            // 
            // barStaticItemDatabaseVersion
            // 
            barStaticItemDatabaseVersion.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            barStaticItemDatabaseVersion.Caption = "Database Version: 1.2.3.4";
            barStaticItemDatabaseVersion.Id = 13;
            barStaticItemDatabaseVersion.Name = "barStaticItemDatabaseVersion";
            // 
            // barStaticItemDatabaseMigration
            // 
            barStaticItemDatabaseMigration.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            barStaticItemDatabaseMigration.Caption = "Latest Migration: 34";
            barStaticItemDatabaseMigration.Id = 14;
            barStaticItemDatabaseMigration.Name = "barStaticItemDatabaseMigration";
            // 
            // barButtonItemStorePrintByPdf
            // 
            barButtonItemStorePrintByPdf.Caption = "barButtonItemStorePrintByPdf";
            barButtonItemStorePrintByPdf.Id = 26;
            barButtonItemStorePrintByPdf.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItemStorePrintByPdf.ImageOptions.SvgImage");
            barButtonItemStorePrintByPdf.Name = "barButtonItemStorePrintByPdf";
            barButtonItemStorePrintByPdf.ItemClick += barButtonItemStorePrintByPdf_ItemClick;
            // 
            // barButtonItemStoreOnlyToDb
            // 
            barButtonItemStoreOnlyToDb.Caption = "barButtonItemStoreOnlyToDb";
            barButtonItemStoreOnlyToDb.Id = 27;
            barButtonItemStoreOnlyToDb.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItemStoreOnlyToDb.ImageOptions.SvgImage");
            barButtonItemStoreOnlyToDb.Name = "barButtonItemStoreOnlyToDb";
            barButtonItemStoreOnlyToDb.ItemClick += barButtonItemStoreOnlyToDb_ItemClick;
            // 
            // barButtonItemStoreNone
            // 
            barButtonItemStoreNone.Caption = "barButtonItemStoreNone";
            barButtonItemStoreNone.Id = 28;
            barButtonItemStoreNone.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItemStoreNone.ImageOptions.SvgImage");
            barButtonItemStoreNone.Name = "barButtonItemStoreNone";
            barButtonItemStoreNone.ItemClick += barButtonItemStoreNone_ItemClick;
            // 
            // barButtonItemImageQuality_Low
            // 
            barButtonItemImageQuality_Low.Caption = "Low Quality (~125kb)";
            barButtonItemImageQuality_Low.Id = 33;
            barButtonItemImageQuality_Low.Name = "barButtonItemImageQuality_Low";
            barButtonItemImageQuality_Low.ItemClick += barButtonItemImageQuality_Low_ItemClick;
            // 
            // barButtonItemImageQuality_Medium
            // 
            barButtonItemImageQuality_Medium.Caption = "Medium Quality (~350kb)";
            barButtonItemImageQuality_Medium.Id = 34;
            barButtonItemImageQuality_Medium.Name = "barButtonItemImageQuality_Medium";
            barButtonItemImageQuality_Medium.ItemClick += barButtonItemImageQuality_Medium_ItemClick;
            // 
            // barButtonItemImageQuality_High
            // 
            barButtonItemImageQuality_High.Caption = "High Quality (~700kb)";
            barButtonItemImageQuality_High.Id = 35;
            barButtonItemImageQuality_High.Name = "barButtonItemImageQuality_High";
            barButtonItemImageQuality_High.ItemClick += barButtonItemImageQuality_High_ItemClick;
            // 
            // barButtonItemImageQuality_Min
            // 
            barButtonItemImageQuality_Min.Caption = "Minimal Quality (~60kb)";
            barButtonItemImageQuality_Min.Id = 36;
            barButtonItemImageQuality_Min.Name = "barButtonItemImageQuality_Min";
            barButtonItemImageQuality_Min.ItemClick += barButtonItemImageQuality_Min_ItemClick;
            // 
            // barCheckItemGeneralGroup
            // 
            barCheckItemGeneralGroup.BindableChecked = true;
            barCheckItemGeneralGroup.Caption = "General";
            barCheckItemGeneralGroup.Checked = true;
            barCheckItemGeneralGroup.GroupIndex = 1;
            barCheckItemGeneralGroup.Id = 38;
            barCheckItemGeneralGroup.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barCheckItemGeneralGroup.ImageOptions.SvgImage");
            barCheckItemGeneralGroup.Name = "barCheckItemGeneralGroup";
            barCheckItemGeneralGroup.CheckedChanged += barCheckItemGeneralGroup_CheckedChanged;
            barCheckItemGeneralGroup.ItemClick += barCheckItemGeneralGroup_ItemClick;
            // 
            // barButtonItemAbsenceAllowance_Never
            // 
            barButtonItemAbsenceAllowance_Never.Caption = "never";
            barButtonItemAbsenceAllowance_Never.Id = 39;
            barButtonItemAbsenceAllowance_Never.Name = "barButtonItemAbsenceAllowance_Never";
            barButtonItemAbsenceAllowance_Never.ItemClick += barButtonItemAbsenceAllowance_Never_ItemClick;
            // 
            // barButtonItemAbsenceAllowance_15Minutes
            // 
            barButtonItemAbsenceAllowance_15Minutes.Caption = "... 15 minutes";
            barButtonItemAbsenceAllowance_15Minutes.Id = 40;
            barButtonItemAbsenceAllowance_15Minutes.Name = "barButtonItemAbsenceAllowance_15Minutes";
            barButtonItemAbsenceAllowance_15Minutes.ItemClick += barButtonItemAbsenceAllowance_15Minutes_ItemClick;
            // 
            // barButtonItemAbsenceAllowance_30Minutes
            // 
            barButtonItemAbsenceAllowance_30Minutes.Caption = "... 30 minutes";
            barButtonItemAbsenceAllowance_30Minutes.Id = 41;
            barButtonItemAbsenceAllowance_30Minutes.Name = "barButtonItemAbsenceAllowance_30Minutes";
            barButtonItemAbsenceAllowance_30Minutes.ItemClick += barButtonItemAbsenceAllowance_30Minutes_ItemClick;
            // 
            // barButtonItemAbsenceAllowance_60Minutes
            // 
            barButtonItemAbsenceAllowance_60Minutes.Caption = "... 60 minutes";
            barButtonItemAbsenceAllowance_60Minutes.Id = 42;
            barButtonItemAbsenceAllowance_60Minutes.Name = "barButtonItemAbsenceAllowance_60Minutes";
            barButtonItemAbsenceAllowance_60Minutes.ItemClick += barButtonItemAbsenceAllowance_60Minutes_ItemClick;
            // 
            // barCheckItemProtocollingGroup
            // 
            barCheckItemProtocollingGroup.Caption = "Protocolling";
            barCheckItemProtocollingGroup.GroupIndex = 1;
            barCheckItemProtocollingGroup.Id = 44;
            barCheckItemProtocollingGroup.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barCheckItemProtocollingGroup.ImageOptions.SvgImage");
            barCheckItemProtocollingGroup.Name = "barCheckItemProtocollingGroup";
            barCheckItemProtocollingGroup.CheckedChanged += barCheckItemProtocollingGroup_CheckedChanged;
            barCheckItemProtocollingGroup.ItemClick += barCheckItemProtocollingGroup_ItemClick;
            // 
            // barButtonItemMIGSaveSettings
            // 
            barButtonItemMIGSaveSettings.Caption = "Save Settings";
            barButtonItemMIGSaveSettings.Id = 46;
            barButtonItemMIGSaveSettings.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItemMIGSaveSettings.ImageOptions.SvgImage");
            barButtonItemMIGSaveSettings.Name = "barButtonItemMIGSaveSettings";
            barButtonItemMIGSaveSettings.ItemClick += barButtonItemMIGSaveSettings_ItemClick;
            // 
            // barCheckItemMIGSettings
            // 
            barCheckItemMIGSettings.Caption = "MIG Settings";
            barCheckItemMIGSettings.GroupIndex = 1;
            barCheckItemMIGSettings.Id = 47;
            barCheckItemMIGSettings.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barCheckItemMIGSettings.ImageOptions.SvgImage");
            barCheckItemMIGSettings.Name = "barCheckItemMIGSettings";
            barCheckItemMIGSettings.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barCheckItemMIGSettings.CheckedChanged += barCheckItemMIGSettings_CheckedChanged;
            barCheckItemMIGSettings.ItemClick += barCheckItemMIGSettings_ItemClick;
            // 
            // barButtonItemMIGSync
            // 
            barButtonItemMIGSync.Caption = "Start Sync manually";
            barButtonItemMIGSync.Id = 48;
            barButtonItemMIGSync.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItemMIGSync.ImageOptions.SvgImage");
            barButtonItemMIGSync.Name = "barButtonItemMIGSync";
            barButtonItemMIGSync.ItemClick += barButtonItemMIGSync_ItemClick;
            // 
            // barButtonItemMIGExport
            // 
            barButtonItemMIGExport.Caption = "Start Export manually";
            barButtonItemMIGExport.Id = 49;
            barButtonItemMIGExport.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItemMIGExport.ImageOptions.SvgImage");
            barButtonItemMIGExport.Name = "barButtonItemMIGExport";
            barButtonItemMIGExport.ItemClick += barButtonItemMIGExport_ItemClick;
            // 
            // barButtonItemMIGReapplyAttributes
            // 
            barButtonItemMIGReapplyAttributes.Caption = "Start Export manually";
            barButtonItemMIGReapplyAttributes.Id = 50;
            barButtonItemMIGReapplyAttributes.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItemMIGReapplyAttributes.ImageOptions.SvgImage");
            barButtonItemMIGReapplyAttributes.Name = "barButtonItemMIGReapplyAttributes";
            barButtonItemMIGReapplyAttributes.ItemClick += barButtonItemMIGReapplyAttributes_ItemClick;
            // 
            // barCheckItemApplicationStyling
            // 
            barCheckItemApplicationStyling.Caption = "Personalize Application";
            barCheckItemApplicationStyling.Id = 51;
            barCheckItemApplicationStyling.Name = "barCheckItemApplicationStyling";
            // 
            // ribbonPageApplicationSettings
            // 
            ribbonPageApplicationSettings.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroupCategories, ribbonPageGroupMIGSettings });
            ribbonPageApplicationSettings.Name = "ribbonPageApplicationSettings";
            ribbonPageApplicationSettings.Text = "App Setting";
            // 
            // ribbonPageGroupCategories
            // 
            ribbonPageGroupCategories.ItemLinks.Add(barCheckItemGeneralGroup, true);
            ribbonPageGroupCategories.ItemLinks.Add(barCheckItemProtocollingGroup);
            ribbonPageGroupCategories.ItemLinks.Add(barCheckItemMIGSettings);
            ribbonPageGroupCategories.Name = "ribbonPageGroupCategories";
            ribbonPageGroupCategories.Text = "Categories";
            // 
            // ribbonPageGroupMIGSettings
            // 
            ribbonPageGroupMIGSettings.Alignment = DevExpress.XtraBars.Ribbon.RibbonPageGroupAlignment.Far;
            ribbonPageGroupMIGSettings.ItemLinks.Add(barButtonItemMIGSync);
            ribbonPageGroupMIGSettings.ItemLinks.Add(barButtonItemMIGExport);
            ribbonPageGroupMIGSettings.ItemLinks.Add(barButtonItemMIGSaveSettings);
            ribbonPageGroupMIGSettings.ItemLinks.Add(barButtonItemMIGReapplyAttributes);
            ribbonPageGroupMIGSettings.Name = "ribbonPageGroupMIGSettings";
            ribbonPageGroupMIGSettings.Text = "MIG Settings";
            ribbonPageGroupMIGSettings.Visible = false;
            // 
            // repositoryItemSpinEdit1
            // 
            repositoryItemSpinEdit1.AutoHeight = false;
            repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemSpinEdit1.IsFloatValue = false;
            repositoryItemSpinEdit1.MaskSettings.Set("mask", "N00");
            repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.AutoUpdateMergedBars = DevExpress.Utils.DefaultBoolean.True;
            ribbonStatusBar.ItemLinks.Add(barStaticItemDatabaseVersion);
            ribbonStatusBar.ItemLinks.Add(barStaticItemDatabaseMigration);
            ribbonStatusBar.Location = new System.Drawing.Point(0, 620);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbonControl;
            ribbonStatusBar.Size = new System.Drawing.Size(1203, 28);
            // 
            // popupMenuReportStoreSettings
            // 
            popupMenuReportStoreSettings.ItemLinks.Add(barButtonItemStoreNone);
            popupMenuReportStoreSettings.ItemLinks.Add(barButtonItemStorePrintByPdf);
            popupMenuReportStoreSettings.ItemLinks.Add(barButtonItemStoreOnlyToDb);
            popupMenuReportStoreSettings.Name = "popupMenuReportStoreSettings";
            popupMenuReportStoreSettings.Ribbon = ribbonControl;
            // 
            // popupMenuImageQuality
            // 
            popupMenuImageQuality.ItemLinks.Add(barButtonItemImageQuality_Min);
            popupMenuImageQuality.ItemLinks.Add(barButtonItemImageQuality_Low);
            popupMenuImageQuality.ItemLinks.Add(barButtonItemImageQuality_Medium);
            popupMenuImageQuality.ItemLinks.Add(barButtonItemImageQuality_High);
            popupMenuImageQuality.Name = "popupMenuImageQuality";
            popupMenuImageQuality.Ribbon = ribbonControl;
            // 
            // layoutControlRoot
            // 
            layoutControlRoot.AllowCustomization = false;
            layoutControlRoot.Controls.Add(lookUpEditPrimarySearchLanguage);
            layoutControlRoot.Controls.Add(simpleButtonRunNormalization);
            layoutControlRoot.Controls.Add(simpleButtonAppStylingApply);
            layoutControlRoot.Controls.Add(textEditAppSuffix);
            layoutControlRoot.Controls.Add(colorPickEditAppBorderColor);
            layoutControlRoot.Controls.Add(dateEditMIGCylceStart);
            layoutControlRoot.Controls.Add(textEditMIGGrunddatenProjectId);
            layoutControlRoot.Controls.Add(textEditMIGSuchkreisProjectId);
            layoutControlRoot.Controls.Add(textEditMIGKandidatProjectId);
            layoutControlRoot.Controls.Add(textEditMIGSuchkreiseTableName);
            layoutControlRoot.Controls.Add(textEditMIGGrunddatenTableName);
            layoutControlRoot.Controls.Add(textEditMIGKontakteTableName);
            layoutControlRoot.Controls.Add(buttonEditMIGGrunddatenPath);
            layoutControlRoot.Controls.Add(buttonEditMIGSuchkreisePath);
            layoutControlRoot.Controls.Add(buttonEditMIGKontaktePath);
            layoutControlRoot.Controls.Add(checkButtonRemoteCompatibility);
            layoutControlRoot.Controls.Add(checkButtonMandatoryChapterLong);
            layoutControlRoot.Controls.Add(spinEditMaxAttachmentSize);
            layoutControlRoot.Controls.Add(dropDownButtonImageQuality);
            layoutControlRoot.Controls.Add(dropDownButtonReportStoreSetting);
            layoutControlRoot.Controls.Add(checkButtonStoreAttachments);
            layoutControlRoot.Controls.Add(dropDownButtonNotifyAtAbsence);
            layoutControlRoot.Controls.Add(checkButtonUsageSummaryUponLoginFailed);
            layoutControlRoot.Controls.Add(buttonEditMIGExportPathSuchkreiseAndKandidaten);
            layoutControlRoot.Controls.Add(buttonEditMIGExportPathOnlyKandidaten);
            layoutControlRoot.Controls.Add(buttonEditMIGDefaultPathSpecialReport);
            layoutControlRoot.Controls.Add(checkButtonUseDirectXDrawing);
            layoutControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlRoot.Location = new System.Drawing.Point(0, 115);
            layoutControlRoot.Name = "layoutControlRoot";
            layoutControlRoot.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(913, 714, 1127, 656);
            layoutControlRoot.Root = Root;
            layoutControlRoot.Size = new System.Drawing.Size(1203, 505);
            layoutControlRoot.TabIndex = 2;
            layoutControlRoot.Text = "layoutControl1";
            // 
            // simpleButtonAppStylingApply
            // 
            simpleButtonAppStylingApply.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            simpleButtonAppStylingApply.ImageOptions.SvgImage = Resources.SvgResources.AppStyling;
            simpleButtonAppStylingApply.Location = new System.Drawing.Point(23, 283);
            simpleButtonAppStylingApply.MaximumSize = new System.Drawing.Size(100, 75);
            simpleButtonAppStylingApply.MinimumSize = new System.Drawing.Size(100, 75);
            simpleButtonAppStylingApply.Name = "simpleButtonAppStylingApply";
            simpleButtonAppStylingApply.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            simpleButtonAppStylingApply.Size = new System.Drawing.Size(100, 75);
            simpleButtonAppStylingApply.StyleController = layoutControlRoot;
            simpleButtonAppStylingApply.TabIndex = 25;
            simpleButtonAppStylingApply.Text = "Apply";
            simpleButtonAppStylingApply.Click += simpleButtonAppStylingApply_Click;
            // 
            // textEditAppSuffix
            // 
            textEditAppSuffix.Location = new System.Drawing.Point(127, 340);
            textEditAppSuffix.MenuManager = ribbonControl;
            textEditAppSuffix.Name = "textEditAppSuffix";
            textEditAppSuffix.Size = new System.Drawing.Size(145, 20);
            textEditAppSuffix.StyleController = layoutControlRoot;
            textEditAppSuffix.TabIndex = 24;
            textEditAppSuffix.EditValueChanged += textEditAppSuffix_EditValueChanged;
            // 
            // colorPickEditAppBorderColor
            // 
            colorPickEditAppBorderColor.EditValue = System.Drawing.Color.Empty;
            colorPickEditAppBorderColor.Location = new System.Drawing.Point(127, 299);
            colorPickEditAppBorderColor.MenuManager = ribbonControl;
            colorPickEditAppBorderColor.Name = "colorPickEditAppBorderColor";
            colorPickEditAppBorderColor.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            colorPickEditAppBorderColor.Properties.AutomaticColor = System.Drawing.Color.Black;
            colorPickEditAppBorderColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            colorPickEditAppBorderColor.Size = new System.Drawing.Size(145, 20);
            colorPickEditAppBorderColor.StyleController = layoutControlRoot;
            colorPickEditAppBorderColor.TabIndex = 23;
            colorPickEditAppBorderColor.EditValueChanged += colorPickEditAppBorderColor_EditValueChanged;
            // 
            // dateEditMIGCylceStart
            // 
            dateEditMIGCylceStart.EditValue = null;
            dateEditMIGCylceStart.Location = new System.Drawing.Point(149, 269);
            dateEditMIGCylceStart.MenuManager = ribbonControl;
            dateEditMIGCylceStart.Name = "dateEditMIGCylceStart";
            dateEditMIGCylceStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            dateEditMIGCylceStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditMIGCylceStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditMIGCylceStart.Size = new System.Drawing.Size(307, 20);
            dateEditMIGCylceStart.StyleController = layoutControlRoot;
            dateEditMIGCylceStart.TabIndex = 22;
            // 
            // textEditMIGGrunddatenProjectId
            // 
            textEditMIGGrunddatenProjectId.Location = new System.Drawing.Point(149, 202);
            textEditMIGGrunddatenProjectId.MenuManager = ribbonControl;
            textEditMIGGrunddatenProjectId.Name = "textEditMIGGrunddatenProjectId";
            textEditMIGGrunddatenProjectId.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textEditMIGGrunddatenProjectId.Properties.MaskSettings.Set("mask", "d");
            textEditMIGGrunddatenProjectId.Size = new System.Drawing.Size(50, 20);
            textEditMIGGrunddatenProjectId.StyleController = layoutControlRoot;
            textEditMIGGrunddatenProjectId.TabIndex = 21;
            // 
            // textEditMIGSuchkreisProjectId
            // 
            textEditMIGSuchkreisProjectId.Location = new System.Drawing.Point(149, 178);
            textEditMIGSuchkreisProjectId.MenuManager = ribbonControl;
            textEditMIGSuchkreisProjectId.Name = "textEditMIGSuchkreisProjectId";
            textEditMIGSuchkreisProjectId.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textEditMIGSuchkreisProjectId.Properties.MaskSettings.Set("mask", "d");
            textEditMIGSuchkreisProjectId.Size = new System.Drawing.Size(50, 20);
            textEditMIGSuchkreisProjectId.StyleController = layoutControlRoot;
            textEditMIGSuchkreisProjectId.TabIndex = 20;
            // 
            // textEditMIGKandidatProjectId
            // 
            textEditMIGKandidatProjectId.Location = new System.Drawing.Point(149, 154);
            textEditMIGKandidatProjectId.MenuManager = ribbonControl;
            textEditMIGKandidatProjectId.Name = "textEditMIGKandidatProjectId";
            textEditMIGKandidatProjectId.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textEditMIGKandidatProjectId.Properties.MaskSettings.Set("mask", "d");
            textEditMIGKandidatProjectId.Size = new System.Drawing.Size(50, 20);
            textEditMIGKandidatProjectId.StyleController = layoutControlRoot;
            textEditMIGKandidatProjectId.TabIndex = 19;
            // 
            // textEditMIGSuchkreiseTableName
            // 
            textEditMIGSuchkreiseTableName.Location = new System.Drawing.Point(658, 63);
            textEditMIGSuchkreiseTableName.MenuManager = ribbonControl;
            textEditMIGSuchkreiseTableName.Name = "textEditMIGSuchkreiseTableName";
            textEditMIGSuchkreiseTableName.Size = new System.Drawing.Size(179, 20);
            textEditMIGSuchkreiseTableName.StyleController = layoutControlRoot;
            textEditMIGSuchkreiseTableName.TabIndex = 18;
            // 
            // textEditMIGGrunddatenTableName
            // 
            textEditMIGGrunddatenTableName.Location = new System.Drawing.Point(658, 87);
            textEditMIGGrunddatenTableName.MenuManager = ribbonControl;
            textEditMIGGrunddatenTableName.Name = "textEditMIGGrunddatenTableName";
            textEditMIGGrunddatenTableName.Size = new System.Drawing.Size(179, 20);
            textEditMIGGrunddatenTableName.StyleController = layoutControlRoot;
            textEditMIGGrunddatenTableName.TabIndex = 17;
            // 
            // textEditMIGKontakteTableName
            // 
            textEditMIGKontakteTableName.Location = new System.Drawing.Point(658, 39);
            textEditMIGKontakteTableName.MenuManager = ribbonControl;
            textEditMIGKontakteTableName.Name = "textEditMIGKontakteTableName";
            textEditMIGKontakteTableName.Size = new System.Drawing.Size(179, 20);
            textEditMIGKontakteTableName.StyleController = layoutControlRoot;
            textEditMIGKontakteTableName.TabIndex = 16;
            // 
            // buttonEditMIGGrunddatenPath
            // 
            buttonEditMIGGrunddatenPath.Location = new System.Drawing.Point(149, 87);
            buttonEditMIGGrunddatenPath.MenuManager = ribbonControl;
            buttonEditMIGGrunddatenPath.Name = "buttonEditMIGGrunddatenPath";
            buttonEditMIGGrunddatenPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditMIGGrunddatenPath.Size = new System.Drawing.Size(474, 20);
            buttonEditMIGGrunddatenPath.StyleController = layoutControlRoot;
            buttonEditMIGGrunddatenPath.TabIndex = 15;
            buttonEditMIGGrunddatenPath.ButtonClick += buttonEditMIGGrunddatenPath_ButtonClick;
            // 
            // buttonEditMIGSuchkreisePath
            // 
            buttonEditMIGSuchkreisePath.Location = new System.Drawing.Point(149, 63);
            buttonEditMIGSuchkreisePath.MenuManager = ribbonControl;
            buttonEditMIGSuchkreisePath.Name = "buttonEditMIGSuchkreisePath";
            buttonEditMIGSuchkreisePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditMIGSuchkreisePath.Size = new System.Drawing.Size(474, 20);
            buttonEditMIGSuchkreisePath.StyleController = layoutControlRoot;
            buttonEditMIGSuchkreisePath.TabIndex = 14;
            buttonEditMIGSuchkreisePath.ButtonClick += buttonEditMIGSuchkreisePath_ButtonClick;
            // 
            // buttonEditMIGKontaktePath
            // 
            buttonEditMIGKontaktePath.Location = new System.Drawing.Point(149, 39);
            buttonEditMIGKontaktePath.MenuManager = ribbonControl;
            buttonEditMIGKontaktePath.Name = "buttonEditMIGKontaktePath";
            buttonEditMIGKontaktePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditMIGKontaktePath.Size = new System.Drawing.Size(474, 20);
            buttonEditMIGKontaktePath.StyleController = layoutControlRoot;
            buttonEditMIGKontaktePath.TabIndex = 13;
            buttonEditMIGKontaktePath.ButtonClick += buttonEditMIGKontaktePath_ButtonClick;
            // 
            // checkButtonRemoteCompatibility
            // 
            checkButtonRemoteCompatibility.Appearance.Options.UseTextOptions = true;
            checkButtonRemoteCompatibility.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonRemoteCompatibility.AppearanceDisabled.Options.UseTextOptions = true;
            checkButtonRemoteCompatibility.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonRemoteCompatibility.AppearanceHovered.Options.UseTextOptions = true;
            checkButtonRemoteCompatibility.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonRemoteCompatibility.AppearancePressed.Options.UseTextOptions = true;
            checkButtonRemoteCompatibility.AppearancePressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonRemoteCompatibility.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            checkButtonRemoteCompatibility.ImageOptions.SvgImage = Resources.SvgResources.RemoteCompatibility;
            checkButtonRemoteCompatibility.Location = new System.Drawing.Point(23, 161);
            checkButtonRemoteCompatibility.MaximumSize = new System.Drawing.Size(100, 75);
            checkButtonRemoteCompatibility.MinimumSize = new System.Drawing.Size(100, 75);
            checkButtonRemoteCompatibility.Name = "checkButtonRemoteCompatibility";
            checkButtonRemoteCompatibility.Size = new System.Drawing.Size(100, 75);
            checkButtonRemoteCompatibility.StyleController = layoutControlRoot;
            checkButtonRemoteCompatibility.TabIndex = 11;
            checkButtonRemoteCompatibility.Text = "Remote Compatibility Mode";
            checkButtonRemoteCompatibility.CheckedChanged += checkButtonRemoteCompatibility_CheckedChanged;
            // 
            // checkButtonMandatoryChapterLong
            // 
            checkButtonMandatoryChapterLong.Appearance.Options.UseTextOptions = true;
            checkButtonMandatoryChapterLong.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonMandatoryChapterLong.AppearanceDisabled.Options.UseTextOptions = true;
            checkButtonMandatoryChapterLong.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonMandatoryChapterLong.AppearanceHovered.Options.UseTextOptions = true;
            checkButtonMandatoryChapterLong.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonMandatoryChapterLong.AppearancePressed.Options.UseTextOptions = true;
            checkButtonMandatoryChapterLong.AppearancePressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonMandatoryChapterLong.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            checkButtonMandatoryChapterLong.ImageOptions.SvgImage = Resources.SvgResources.Chapter;
            checkButtonMandatoryChapterLong.Location = new System.Drawing.Point(23, 161);
            checkButtonMandatoryChapterLong.MaximumSize = new System.Drawing.Size(100, 75);
            checkButtonMandatoryChapterLong.MinimumSize = new System.Drawing.Size(100, 75);
            checkButtonMandatoryChapterLong.Name = "checkButtonMandatoryChapterLong";
            checkButtonMandatoryChapterLong.Size = new System.Drawing.Size(100, 75);
            checkButtonMandatoryChapterLong.StyleController = layoutControlRoot;
            checkButtonMandatoryChapterLong.TabIndex = 10;
            checkButtonMandatoryChapterLong.Text = "Mandatory Chapter Long";
            checkButtonMandatoryChapterLong.CheckedChanged += checkButtonMandatoryChapterLong_CheckedChanged;
            // 
            // spinEditMaxAttachmentSize
            // 
            spinEditMaxAttachmentSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditMaxAttachmentSize.Location = new System.Drawing.Point(368, 66);
            spinEditMaxAttachmentSize.MenuManager = ribbonControl;
            spinEditMaxAttachmentSize.Name = "spinEditMaxAttachmentSize";
            spinEditMaxAttachmentSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditMaxAttachmentSize.Properties.EditValueChangedDelay = 1;
            spinEditMaxAttachmentSize.Properties.IsFloatValue = false;
            spinEditMaxAttachmentSize.Properties.MaskSettings.Set("mask", "N00");
            spinEditMaxAttachmentSize.Size = new System.Drawing.Size(106, 20);
            spinEditMaxAttachmentSize.StyleController = layoutControlRoot;
            spinEditMaxAttachmentSize.TabIndex = 9;
            spinEditMaxAttachmentSize.EditValueChanged += spinEditMaxAttachmentSize_EditValueChanged;
            // 
            // dropDownButtonImageQuality
            // 
            dropDownButtonImageQuality.Appearance.Options.UseTextOptions = true;
            dropDownButtonImageQuality.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonImageQuality.AppearanceDisabled.Options.UseTextOptions = true;
            dropDownButtonImageQuality.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonImageQuality.AppearanceDropDown.Options.UseTextOptions = true;
            dropDownButtonImageQuality.AppearanceDropDown.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonImageQuality.AppearanceDropDownDisabled.Options.UseTextOptions = true;
            dropDownButtonImageQuality.AppearanceDropDownDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonImageQuality.AppearanceDropDownHovered.Options.UseTextOptions = true;
            dropDownButtonImageQuality.AppearanceDropDownHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonImageQuality.AppearanceDropDownPressed.Options.UseTextOptions = true;
            dropDownButtonImageQuality.AppearanceDropDownPressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonImageQuality.AppearanceHovered.Options.UseTextOptions = true;
            dropDownButtonImageQuality.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonImageQuality.AppearancePressed.Options.UseTextOptions = true;
            dropDownButtonImageQuality.AppearancePressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonImageQuality.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hidden;
            dropDownButtonImageQuality.DropDownControl = popupMenuImageQuality;
            dropDownButtonImageQuality.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            dropDownButtonImageQuality.ImageOptions.SvgImage = Resources.SvgResources.ImageDb;
            dropDownButtonImageQuality.Location = new System.Drawing.Point(253, 39);
            dropDownButtonImageQuality.MaximumSize = new System.Drawing.Size(100, 75);
            dropDownButtonImageQuality.MenuManager = ribbonControl;
            dropDownButtonImageQuality.MinimumSize = new System.Drawing.Size(100, 75);
            dropDownButtonImageQuality.Name = "dropDownButtonImageQuality";
            dropDownButtonImageQuality.Size = new System.Drawing.Size(100, 75);
            dropDownButtonImageQuality.StyleController = layoutControlRoot;
            dropDownButtonImageQuality.TabIndex = 8;
            dropDownButtonImageQuality.Text = "Image Quality";
            dropDownButtonImageQuality.Click += dropDownButtonImageQuality_Click;
            // 
            // dropDownButtonReportStoreSetting
            // 
            dropDownButtonReportStoreSetting.Appearance.Options.UseTextOptions = true;
            dropDownButtonReportStoreSetting.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonReportStoreSetting.AppearanceDisabled.Options.UseTextOptions = true;
            dropDownButtonReportStoreSetting.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonReportStoreSetting.AppearanceDropDown.Options.UseTextOptions = true;
            dropDownButtonReportStoreSetting.AppearanceDropDown.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonReportStoreSetting.AppearanceDropDownDisabled.Options.UseTextOptions = true;
            dropDownButtonReportStoreSetting.AppearanceDropDownDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonReportStoreSetting.AppearanceDropDownHovered.Options.UseTextOptions = true;
            dropDownButtonReportStoreSetting.AppearanceDropDownHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonReportStoreSetting.AppearanceDropDownPressed.Options.UseTextOptions = true;
            dropDownButtonReportStoreSetting.AppearanceDropDownPressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonReportStoreSetting.AppearanceHovered.Options.UseTextOptions = true;
            dropDownButtonReportStoreSetting.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonReportStoreSetting.AppearancePressed.Options.UseTextOptions = true;
            dropDownButtonReportStoreSetting.AppearancePressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonReportStoreSetting.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hidden;
            dropDownButtonReportStoreSetting.DropDownControl = popupMenuReportStoreSettings;
            dropDownButtonReportStoreSetting.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            dropDownButtonReportStoreSetting.ImageOptions.SvgImage = Resources.SvgResources.StorePdfPrints;
            dropDownButtonReportStoreSetting.Location = new System.Drawing.Point(138, 39);
            dropDownButtonReportStoreSetting.MaximumSize = new System.Drawing.Size(100, 75);
            dropDownButtonReportStoreSetting.MenuManager = ribbonControl;
            dropDownButtonReportStoreSetting.MinimumSize = new System.Drawing.Size(100, 75);
            dropDownButtonReportStoreSetting.Name = "dropDownButtonReportStoreSetting";
            dropDownButtonReportStoreSetting.Size = new System.Drawing.Size(100, 75);
            dropDownButtonReportStoreSetting.StyleController = layoutControlRoot;
            dropDownButtonReportStoreSetting.TabIndex = 7;
            dropDownButtonReportStoreSetting.Text = "Report Store setting: None";
            dropDownButtonReportStoreSetting.Click += dropDownButtonReportStoreSetting_Click;
            // 
            // checkButtonStoreAttachments
            // 
            checkButtonStoreAttachments.Appearance.Options.UseTextOptions = true;
            checkButtonStoreAttachments.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonStoreAttachments.AppearanceDisabled.Options.UseTextOptions = true;
            checkButtonStoreAttachments.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonStoreAttachments.AppearanceHovered.Options.UseTextOptions = true;
            checkButtonStoreAttachments.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonStoreAttachments.AppearancePressed.Options.UseTextOptions = true;
            checkButtonStoreAttachments.AppearancePressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonStoreAttachments.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            checkButtonStoreAttachments.ImageOptions.SvgImage = Resources.SvgResources.SaveBlank;
            checkButtonStoreAttachments.Location = new System.Drawing.Point(23, 39);
            checkButtonStoreAttachments.MaximumSize = new System.Drawing.Size(100, 75);
            checkButtonStoreAttachments.MinimumSize = new System.Drawing.Size(100, 75);
            checkButtonStoreAttachments.Name = "checkButtonStoreAttachments";
            checkButtonStoreAttachments.Size = new System.Drawing.Size(100, 75);
            checkButtonStoreAttachments.StyleController = layoutControlRoot;
            checkButtonStoreAttachments.TabIndex = 6;
            checkButtonStoreAttachments.Text = "Store Documents always in DB";
            checkButtonStoreAttachments.CheckedChanged += checkButtonStoreAttachments_CheckedChanged;
            // 
            // dropDownButtonNotifyAtAbsence
            // 
            dropDownButtonNotifyAtAbsence.Appearance.Options.UseTextOptions = true;
            dropDownButtonNotifyAtAbsence.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonNotifyAtAbsence.AppearanceDisabled.Options.UseTextOptions = true;
            dropDownButtonNotifyAtAbsence.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonNotifyAtAbsence.AppearanceDropDown.Options.UseTextOptions = true;
            dropDownButtonNotifyAtAbsence.AppearanceDropDown.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonNotifyAtAbsence.AppearanceDropDownDisabled.Options.UseTextOptions = true;
            dropDownButtonNotifyAtAbsence.AppearanceDropDownDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonNotifyAtAbsence.AppearanceDropDownHovered.Options.UseTextOptions = true;
            dropDownButtonNotifyAtAbsence.AppearanceDropDownHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonNotifyAtAbsence.AppearanceDropDownPressed.Options.UseTextOptions = true;
            dropDownButtonNotifyAtAbsence.AppearanceDropDownPressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonNotifyAtAbsence.AppearanceHovered.Options.UseTextOptions = true;
            dropDownButtonNotifyAtAbsence.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonNotifyAtAbsence.AppearancePressed.Options.UseTextOptions = true;
            dropDownButtonNotifyAtAbsence.AppearancePressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            dropDownButtonNotifyAtAbsence.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hidden;
            dropDownButtonNotifyAtAbsence.DropDownControl = popupMenuAbsenceNotification;
            dropDownButtonNotifyAtAbsence.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            dropDownButtonNotifyAtAbsence.ImageOptions.SvgImage = Resources.SvgResources.UserActivity;
            dropDownButtonNotifyAtAbsence.Location = new System.Drawing.Point(138, 39);
            dropDownButtonNotifyAtAbsence.MaximumSize = new System.Drawing.Size(100, 75);
            dropDownButtonNotifyAtAbsence.MenuManager = ribbonControl;
            dropDownButtonNotifyAtAbsence.MinimumSize = new System.Drawing.Size(100, 75);
            dropDownButtonNotifyAtAbsence.Name = "dropDownButtonNotifyAtAbsence";
            dropDownButtonNotifyAtAbsence.Size = new System.Drawing.Size(100, 75);
            dropDownButtonNotifyAtAbsence.StyleController = layoutControlRoot;
            dropDownButtonNotifyAtAbsence.TabIndex = 5;
            dropDownButtonNotifyAtAbsence.Text = "Notify on Inactivity";
            dropDownButtonNotifyAtAbsence.Click += dropDownButtonNotifyAtAbsence_Click;
            // 
            // popupMenuAbsenceNotification
            // 
            popupMenuAbsenceNotification.ItemLinks.Add(barButtonItemAbsenceAllowance_Never);
            popupMenuAbsenceNotification.ItemLinks.Add(barButtonItemAbsenceAllowance_15Minutes);
            popupMenuAbsenceNotification.ItemLinks.Add(barButtonItemAbsenceAllowance_30Minutes);
            popupMenuAbsenceNotification.ItemLinks.Add(barButtonItemAbsenceAllowance_60Minutes);
            popupMenuAbsenceNotification.Name = "popupMenuAbsenceNotification";
            popupMenuAbsenceNotification.Ribbon = ribbonControl;
            // 
            // checkButtonUsageSummaryUponLoginFailed
            // 
            checkButtonUsageSummaryUponLoginFailed.Appearance.Options.UseTextOptions = true;
            checkButtonUsageSummaryUponLoginFailed.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonUsageSummaryUponLoginFailed.AppearanceDisabled.Options.UseTextOptions = true;
            checkButtonUsageSummaryUponLoginFailed.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonUsageSummaryUponLoginFailed.AppearanceHovered.Options.UseTextOptions = true;
            checkButtonUsageSummaryUponLoginFailed.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonUsageSummaryUponLoginFailed.AppearancePressed.Options.UseTextOptions = true;
            checkButtonUsageSummaryUponLoginFailed.AppearancePressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonUsageSummaryUponLoginFailed.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            checkButtonUsageSummaryUponLoginFailed.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("checkButtonUsageSummaryUponLoginFailed.ImageOptions.SvgImage");
            checkButtonUsageSummaryUponLoginFailed.Location = new System.Drawing.Point(23, 39);
            checkButtonUsageSummaryUponLoginFailed.MaximumSize = new System.Drawing.Size(100, 75);
            checkButtonUsageSummaryUponLoginFailed.MinimumSize = new System.Drawing.Size(100, 75);
            checkButtonUsageSummaryUponLoginFailed.Name = "checkButtonUsageSummaryUponLoginFailed";
            checkButtonUsageSummaryUponLoginFailed.Size = new System.Drawing.Size(100, 75);
            checkButtonUsageSummaryUponLoginFailed.StyleController = layoutControlRoot;
            checkButtonUsageSummaryUponLoginFailed.TabIndex = 4;
            checkButtonUsageSummaryUponLoginFailed.Text = "Licencereport upon failed Login";
            checkButtonUsageSummaryUponLoginFailed.CheckedChanged += checkButtonUsageSummaryUponLoginFailed_CheckedChanged;
            // 
            // buttonEditMIGExportPathSuchkreiseAndKandidaten
            // 
            buttonEditMIGExportPathSuchkreiseAndKandidaten.Location = new System.Drawing.Point(228, 294);
            buttonEditMIGExportPathSuchkreiseAndKandidaten.Name = "buttonEditMIGExportPathSuchkreiseAndKandidaten";
            buttonEditMIGExportPathSuchkreiseAndKandidaten.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditMIGExportPathSuchkreiseAndKandidaten.Size = new System.Drawing.Size(393, 20);
            buttonEditMIGExportPathSuchkreiseAndKandidaten.StyleController = layoutControlRoot;
            buttonEditMIGExportPathSuchkreiseAndKandidaten.TabIndex = 13;
            buttonEditMIGExportPathSuchkreiseAndKandidaten.ButtonClick += buttonEditMIGExportPathSuchkreiseAndKandidaten_ButtonClick;
            // 
            // buttonEditMIGExportPathOnlyKandidaten
            // 
            buttonEditMIGExportPathOnlyKandidaten.Location = new System.Drawing.Point(228, 318);
            buttonEditMIGExportPathOnlyKandidaten.Name = "buttonEditMIGExportPathOnlyKandidaten";
            buttonEditMIGExportPathOnlyKandidaten.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditMIGExportPathOnlyKandidaten.Size = new System.Drawing.Size(393, 20);
            buttonEditMIGExportPathOnlyKandidaten.StyleController = layoutControlRoot;
            buttonEditMIGExportPathOnlyKandidaten.TabIndex = 13;
            buttonEditMIGExportPathOnlyKandidaten.ButtonClick += buttonEditMIGExportPathOnlyKandidaten_ButtonClick;
            // 
            // buttonEditMIGDefaultPathSpecialReport
            // 
            buttonEditMIGDefaultPathSpecialReport.Location = new System.Drawing.Point(228, 342);
            buttonEditMIGDefaultPathSpecialReport.Name = "buttonEditMIGDefaultPathSpecialReport";
            buttonEditMIGDefaultPathSpecialReport.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditMIGDefaultPathSpecialReport.Size = new System.Drawing.Size(393, 20);
            buttonEditMIGDefaultPathSpecialReport.StyleController = layoutControlRoot;
            buttonEditMIGDefaultPathSpecialReport.TabIndex = 13;
            buttonEditMIGDefaultPathSpecialReport.ButtonClick += buttonEditMIGDefaultPathSpecialReport_ButtonClick;
            // 
            // checkButtonUseDirectXDrawing
            // 
            checkButtonUseDirectXDrawing.Appearance.Options.UseTextOptions = true;
            checkButtonUseDirectXDrawing.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonUseDirectXDrawing.AppearanceDisabled.Options.UseTextOptions = true;
            checkButtonUseDirectXDrawing.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonUseDirectXDrawing.AppearanceHovered.Options.UseTextOptions = true;
            checkButtonUseDirectXDrawing.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonUseDirectXDrawing.AppearancePressed.Options.UseTextOptions = true;
            checkButtonUseDirectXDrawing.AppearancePressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButtonUseDirectXDrawing.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            checkButtonUseDirectXDrawing.ImageOptions.SvgImage = Resources.SvgResources.Action_OpenImageEditor;
            checkButtonUseDirectXDrawing.Location = new System.Drawing.Point(138, 161);
            checkButtonUseDirectXDrawing.MaximumSize = new System.Drawing.Size(100, 75);
            checkButtonUseDirectXDrawing.MinimumSize = new System.Drawing.Size(100, 75);
            checkButtonUseDirectXDrawing.Name = "checkButtonUseDirectXDrawing";
            checkButtonUseDirectXDrawing.Size = new System.Drawing.Size(100, 75);
            checkButtonUseDirectXDrawing.StyleController = layoutControlRoot;
            checkButtonUseDirectXDrawing.TabIndex = 10;
            checkButtonUseDirectXDrawing.Text = "Use DirectX for Protocol Drawing";
            checkButtonUseDirectXDrawing.CheckedChanged += checkButtonUseDirectXDrawing_CheckedChanged;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { tabbedControlGroupSettings });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(1186, 533);
            Root.TextVisible = false;
            // 
            // tabbedControlGroupSettings
            // 
            tabbedControlGroupSettings.CustomizationFormText = "tabbedControlGroupSettings";
            tabbedControlGroupSettings.Location = new System.Drawing.Point(0, 0);
            tabbedControlGroupSettings.Name = "tabbedControlGroupSettings";
            tabbedControlGroupSettings.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            tabbedControlGroupSettings.SelectedTabPage = layoutControlGroupGeneralSettings;
            tabbedControlGroupSettings.Size = new System.Drawing.Size(1166, 513);
            tabbedControlGroupSettings.Spacing = new DevExpress.XtraLayout.Utils.Padding(-2, -2, -2, -2);
            tabbedControlGroupSettings.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupGeneralSettings, layoutControlGroupProtocollingSettings, layoutControlGroupMIGSettingsTab });
            // 
            // layoutControlGroupGeneralSettings
            // 
            layoutControlGroupGeneralSettings.CustomizationFormText = "layoutControlGroupGeneralSettings";
            layoutControlGroupGeneralSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupLicenceSettings, layoutControlGroupNetwork, layoutControlGroupAppStyling, layoutControlGroupSearchBot });
            layoutControlGroupGeneralSettings.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupGeneralSettings.Name = "layoutControlGroupGeneralSettings";
            layoutControlGroupGeneralSettings.OptionsItemText.TextToControlDistance = 3;
            layoutControlGroupGeneralSettings.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupGeneralSettings.Size = new System.Drawing.Size(1168, 490);
            layoutControlGroupGeneralSettings.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupGeneralSettings.Text = "General Settings";
            // 
            // layoutControlGroupLicenceSettings
            // 
            layoutControlGroupLicenceSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemUsageSummaryUponLoginFailed, emptySpaceItemLicenceSetting, simpleSeparatorLicenceSettingFirst, layoutControlItemNotifyAtAbsence, simpleSeparatorLicenceSettingSecond });
            layoutControlGroupLicenceSettings.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupLicenceSettings.Name = "layoutControlGroupLicenceSettings";
            layoutControlGroupLicenceSettings.Size = new System.Drawing.Size(1168, 122);
            layoutControlGroupLicenceSettings.Text = "Licence";
            // 
            // layoutControlItemUsageSummaryUponLoginFailed
            // 
            layoutControlItemUsageSummaryUponLoginFailed.Control = checkButtonUsageSummaryUponLoginFailed;
            layoutControlItemUsageSummaryUponLoginFailed.Location = new System.Drawing.Point(0, 0);
            layoutControlItemUsageSummaryUponLoginFailed.MaxSize = new System.Drawing.Size(104, 79);
            layoutControlItemUsageSummaryUponLoginFailed.MinSize = new System.Drawing.Size(104, 79);
            layoutControlItemUsageSummaryUponLoginFailed.Name = "layoutControlItemUsageSummaryUponLoginFailed";
            layoutControlItemUsageSummaryUponLoginFailed.Size = new System.Drawing.Size(104, 79);
            layoutControlItemUsageSummaryUponLoginFailed.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemUsageSummaryUponLoginFailed.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemUsageSummaryUponLoginFailed.TextVisible = false;
            // 
            // emptySpaceItemLicenceSetting
            // 
            emptySpaceItemLicenceSetting.AllowHotTrack = false;
            emptySpaceItemLicenceSetting.Location = new System.Drawing.Point(230, 0);
            emptySpaceItemLicenceSetting.Name = "emptySpaceItemLicenceSetting";
            emptySpaceItemLicenceSetting.Size = new System.Drawing.Size(914, 79);
            emptySpaceItemLicenceSetting.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparatorLicenceSettingFirst
            // 
            simpleSeparatorLicenceSettingFirst.AllowHotTrack = false;
            simpleSeparatorLicenceSettingFirst.Location = new System.Drawing.Point(104, 0);
            simpleSeparatorLicenceSettingFirst.Name = "simpleSeparatorLicenceSettingFirst";
            simpleSeparatorLicenceSettingFirst.Size = new System.Drawing.Size(11, 79);
            simpleSeparatorLicenceSettingFirst.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            // 
            // layoutControlItemNotifyAtAbsence
            // 
            layoutControlItemNotifyAtAbsence.Control = dropDownButtonNotifyAtAbsence;
            layoutControlItemNotifyAtAbsence.Location = new System.Drawing.Point(115, 0);
            layoutControlItemNotifyAtAbsence.MaxSize = new System.Drawing.Size(104, 79);
            layoutControlItemNotifyAtAbsence.MinSize = new System.Drawing.Size(104, 79);
            layoutControlItemNotifyAtAbsence.Name = "layoutControlItemNotifyAtAbsence";
            layoutControlItemNotifyAtAbsence.Size = new System.Drawing.Size(104, 79);
            layoutControlItemNotifyAtAbsence.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemNotifyAtAbsence.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemNotifyAtAbsence.TextVisible = false;
            // 
            // simpleSeparatorLicenceSettingSecond
            // 
            simpleSeparatorLicenceSettingSecond.AllowHotTrack = false;
            simpleSeparatorLicenceSettingSecond.Location = new System.Drawing.Point(219, 0);
            simpleSeparatorLicenceSettingSecond.Name = "simpleSeparatorLicenceSettingSecond";
            simpleSeparatorLicenceSettingSecond.Size = new System.Drawing.Size(11, 79);
            simpleSeparatorLicenceSettingSecond.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            // 
            // layoutControlGroupNetwork
            // 
            layoutControlGroupNetwork.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemRemoteCompatibility, emptySpaceItemNetworkSettingsFirst });
            layoutControlGroupNetwork.Location = new System.Drawing.Point(0, 122);
            layoutControlGroupNetwork.Name = "layoutControlGroupNetwork";
            layoutControlGroupNetwork.Size = new System.Drawing.Size(1168, 122);
            // 
            // layoutControlItemRemoteCompatibility
            // 
            layoutControlItemRemoteCompatibility.Control = checkButtonRemoteCompatibility;
            layoutControlItemRemoteCompatibility.Location = new System.Drawing.Point(0, 0);
            layoutControlItemRemoteCompatibility.MaxSize = new System.Drawing.Size(104, 79);
            layoutControlItemRemoteCompatibility.MinSize = new System.Drawing.Size(104, 79);
            layoutControlItemRemoteCompatibility.Name = "layoutControlItemRemoteCompatibility";
            layoutControlItemRemoteCompatibility.Size = new System.Drawing.Size(104, 79);
            layoutControlItemRemoteCompatibility.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemRemoteCompatibility.Text = "RemoteCompatibility";
            layoutControlItemRemoteCompatibility.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemRemoteCompatibility.TextVisible = false;
            // 
            // emptySpaceItemNetworkSettingsFirst
            // 
            emptySpaceItemNetworkSettingsFirst.AllowHotTrack = false;
            emptySpaceItemNetworkSettingsFirst.Location = new System.Drawing.Point(104, 0);
            emptySpaceItemNetworkSettingsFirst.Name = "emptySpaceItemNetworkSettingsFirst";
            emptySpaceItemNetworkSettingsFirst.Size = new System.Drawing.Size(1040, 79);
            emptySpaceItemNetworkSettingsFirst.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupAppStyling
            // 
            layoutControlGroupAppStyling.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemAppBorderColor, emptySpaceItemAppStyling, simpleSeparatorAppStylingFirst, layoutControlItemAppSuffix, layoutControlItem1 });
            layoutControlGroupAppStyling.Location = new System.Drawing.Point(0, 244);
            layoutControlGroupAppStyling.Name = "layoutControlGroupAppStyling";
            layoutControlGroupAppStyling.Size = new System.Drawing.Size(1168, 124);
            layoutControlGroupAppStyling.Text = "Personalize Application";
            // 
            // layoutControlItemAppBorderColor
            // 
            layoutControlItemAppBorderColor.Control = colorPickEditAppBorderColor;
            layoutControlItemAppBorderColor.Location = new System.Drawing.Point(104, 0);
            layoutControlItemAppBorderColor.MaxSize = new System.Drawing.Size(149, 41);
            layoutControlItemAppBorderColor.MinSize = new System.Drawing.Size(149, 41);
            layoutControlItemAppBorderColor.Name = "layoutControlItemAppBorderColor";
            layoutControlItemAppBorderColor.Size = new System.Drawing.Size(149, 41);
            layoutControlItemAppBorderColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemAppBorderColor.Text = "Border Color";
            layoutControlItemAppBorderColor.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemAppBorderColor.TextSize = new System.Drawing.Size(122, 13);
            // 
            // emptySpaceItemAppStyling
            // 
            emptySpaceItemAppStyling.AllowHotTrack = false;
            emptySpaceItemAppStyling.Location = new System.Drawing.Point(264, 0);
            emptySpaceItemAppStyling.Name = "emptySpaceItemAppStyling";
            emptySpaceItemAppStyling.Size = new System.Drawing.Size(880, 81);
            emptySpaceItemAppStyling.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparatorAppStylingFirst
            // 
            simpleSeparatorAppStylingFirst.AllowHotTrack = false;
            simpleSeparatorAppStylingFirst.Location = new System.Drawing.Point(253, 0);
            simpleSeparatorAppStylingFirst.Name = "simpleSeparatorAppStylingFirst";
            simpleSeparatorAppStylingFirst.Size = new System.Drawing.Size(11, 81);
            simpleSeparatorAppStylingFirst.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            // 
            // layoutControlItemAppSuffix
            // 
            layoutControlItemAppSuffix.Control = textEditAppSuffix;
            layoutControlItemAppSuffix.Location = new System.Drawing.Point(104, 41);
            layoutControlItemAppSuffix.Name = "layoutControlItemAppSuffix";
            layoutControlItemAppSuffix.Size = new System.Drawing.Size(149, 40);
            layoutControlItemAppSuffix.Text = "App Suffix";
            layoutControlItemAppSuffix.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemAppSuffix.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = simpleButtonAppStylingApply;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(104, 81);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroupProtocollingSettings
            // 
            layoutControlGroupProtocollingSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupDatabaseStorageSettings, layoutControlGroupProtocollReport, emptySpaceItemProtocollingSettings });
            layoutControlGroupProtocollingSettings.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupProtocollingSettings.Name = "layoutControlGroupProtocollingSettings";
            layoutControlGroupProtocollingSettings.Size = new System.Drawing.Size(1168, 490);
            layoutControlGroupProtocollingSettings.Text = "Protocolling Settings";
            // 
            // layoutControlGroupDatabaseStorageSettings
            // 
            layoutControlGroupDatabaseStorageSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemStoreAttachments, emptySpaceItemDatabaseStorageSettings, simpleSeparatorDBStorageSettingFirst, simpleSeparatorDBStorageSettingSecond, simpleSeparatorDBStorageSettingThird, layoutControlItemReportStoreSetting, layoutControlItemImageQuality, layoutControlItemMaxAttachmentSize, simpleLabelItemMaxAttachmenSize, emptySpaceItemMaxAttachmentSizeBottom, emptySpaceItemMaxAttachmentSizeTop, simpleSeparatorDBStorageSettingFourth });
            layoutControlGroupDatabaseStorageSettings.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupDatabaseStorageSettings.Name = "layoutControlGroupDatabaseStorageSettings";
            layoutControlGroupDatabaseStorageSettings.Size = new System.Drawing.Size(1168, 122);
            layoutControlGroupDatabaseStorageSettings.Text = "Database && Storage";
            // 
            // layoutControlItemStoreAttachments
            // 
            layoutControlItemStoreAttachments.Control = checkButtonStoreAttachments;
            layoutControlItemStoreAttachments.Location = new System.Drawing.Point(0, 0);
            layoutControlItemStoreAttachments.MaxSize = new System.Drawing.Size(104, 79);
            layoutControlItemStoreAttachments.MinSize = new System.Drawing.Size(104, 79);
            layoutControlItemStoreAttachments.Name = "layoutControlItemStoreAttachments";
            layoutControlItemStoreAttachments.Size = new System.Drawing.Size(104, 79);
            layoutControlItemStoreAttachments.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemStoreAttachments.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemStoreAttachments.TextVisible = false;
            // 
            // emptySpaceItemDatabaseStorageSettings
            // 
            emptySpaceItemDatabaseStorageSettings.AllowHotTrack = false;
            emptySpaceItemDatabaseStorageSettings.Location = new System.Drawing.Point(482, 0);
            emptySpaceItemDatabaseStorageSettings.Name = "emptySpaceItemDatabaseStorageSettings";
            emptySpaceItemDatabaseStorageSettings.Size = new System.Drawing.Size(662, 79);
            emptySpaceItemDatabaseStorageSettings.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparatorDBStorageSettingFirst
            // 
            simpleSeparatorDBStorageSettingFirst.AllowHotTrack = false;
            simpleSeparatorDBStorageSettingFirst.Location = new System.Drawing.Point(104, 0);
            simpleSeparatorDBStorageSettingFirst.Name = "simpleSeparatorDBStorageSettingFirst";
            simpleSeparatorDBStorageSettingFirst.Size = new System.Drawing.Size(11, 79);
            simpleSeparatorDBStorageSettingFirst.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            // 
            // simpleSeparatorDBStorageSettingSecond
            // 
            simpleSeparatorDBStorageSettingSecond.AllowHotTrack = false;
            simpleSeparatorDBStorageSettingSecond.Location = new System.Drawing.Point(219, 0);
            simpleSeparatorDBStorageSettingSecond.Name = "simpleSeparatorDBStorageSettingSecond";
            simpleSeparatorDBStorageSettingSecond.Size = new System.Drawing.Size(11, 79);
            simpleSeparatorDBStorageSettingSecond.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            // 
            // simpleSeparatorDBStorageSettingThird
            // 
            simpleSeparatorDBStorageSettingThird.AllowHotTrack = false;
            simpleSeparatorDBStorageSettingThird.Location = new System.Drawing.Point(334, 0);
            simpleSeparatorDBStorageSettingThird.Name = "simpleSeparatorDBStorageSettingThird";
            simpleSeparatorDBStorageSettingThird.Size = new System.Drawing.Size(11, 79);
            simpleSeparatorDBStorageSettingThird.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            // 
            // layoutControlItemReportStoreSetting
            // 
            layoutControlItemReportStoreSetting.Control = dropDownButtonReportStoreSetting;
            layoutControlItemReportStoreSetting.Location = new System.Drawing.Point(115, 0);
            layoutControlItemReportStoreSetting.MaxSize = new System.Drawing.Size(104, 79);
            layoutControlItemReportStoreSetting.MinSize = new System.Drawing.Size(104, 79);
            layoutControlItemReportStoreSetting.Name = "layoutControlItemReportStoreSetting";
            layoutControlItemReportStoreSetting.Size = new System.Drawing.Size(104, 79);
            layoutControlItemReportStoreSetting.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemReportStoreSetting.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemReportStoreSetting.TextVisible = false;
            // 
            // layoutControlItemImageQuality
            // 
            layoutControlItemImageQuality.Control = dropDownButtonImageQuality;
            layoutControlItemImageQuality.Location = new System.Drawing.Point(230, 0);
            layoutControlItemImageQuality.MaxSize = new System.Drawing.Size(104, 79);
            layoutControlItemImageQuality.MinSize = new System.Drawing.Size(104, 79);
            layoutControlItemImageQuality.Name = "layoutControlItemImageQuality";
            layoutControlItemImageQuality.Size = new System.Drawing.Size(104, 79);
            layoutControlItemImageQuality.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemImageQuality.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemImageQuality.TextVisible = false;
            // 
            // layoutControlItemMaxAttachmentSize
            // 
            layoutControlItemMaxAttachmentSize.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutControlItemMaxAttachmentSize.Control = spinEditMaxAttachmentSize;
            layoutControlItemMaxAttachmentSize.Location = new System.Drawing.Point(345, 27);
            layoutControlItemMaxAttachmentSize.MaxSize = new System.Drawing.Size(0, 74);
            layoutControlItemMaxAttachmentSize.MinSize = new System.Drawing.Size(104, 20);
            layoutControlItemMaxAttachmentSize.Name = "layoutControlItemMaxAttachmentSize";
            layoutControlItemMaxAttachmentSize.Size = new System.Drawing.Size(126, 20);
            layoutControlItemMaxAttachmentSize.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemMaxAttachmentSize.Text = "kb";
            layoutControlItemMaxAttachmentSize.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItemMaxAttachmentSize.TextLocation = DevExpress.Utils.Locations.Right;
            layoutControlItemMaxAttachmentSize.TextSize = new System.Drawing.Size(11, 13);
            layoutControlItemMaxAttachmentSize.TextToControlDistance = 5;
            // 
            // simpleLabelItemMaxAttachmenSize
            // 
            simpleLabelItemMaxAttachmenSize.AllowHotTrack = false;
            simpleLabelItemMaxAttachmenSize.Location = new System.Drawing.Point(345, 10);
            simpleLabelItemMaxAttachmenSize.Name = "simpleLabelItemMaxAttachmenSize";
            simpleLabelItemMaxAttachmenSize.Size = new System.Drawing.Size(126, 17);
            simpleLabelItemMaxAttachmenSize.Text = "Max. AttachmenSize";
            simpleLabelItemMaxAttachmenSize.TextSize = new System.Drawing.Size(122, 13);
            // 
            // emptySpaceItemMaxAttachmentSizeBottom
            // 
            emptySpaceItemMaxAttachmentSizeBottom.AllowHotTrack = false;
            emptySpaceItemMaxAttachmentSizeBottom.Location = new System.Drawing.Point(345, 47);
            emptySpaceItemMaxAttachmentSizeBottom.Name = "emptySpaceItemMaxAttachmentSizeBottom";
            emptySpaceItemMaxAttachmentSizeBottom.Size = new System.Drawing.Size(126, 32);
            emptySpaceItemMaxAttachmentSizeBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemMaxAttachmentSizeTop
            // 
            emptySpaceItemMaxAttachmentSizeTop.AllowHotTrack = false;
            emptySpaceItemMaxAttachmentSizeTop.Location = new System.Drawing.Point(345, 0);
            emptySpaceItemMaxAttachmentSizeTop.Name = "emptySpaceItemMaxAttachmentSizeTop";
            emptySpaceItemMaxAttachmentSizeTop.Size = new System.Drawing.Size(126, 10);
            emptySpaceItemMaxAttachmentSizeTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparatorDBStorageSettingFourth
            // 
            simpleSeparatorDBStorageSettingFourth.AllowHotTrack = false;
            simpleSeparatorDBStorageSettingFourth.Location = new System.Drawing.Point(471, 0);
            simpleSeparatorDBStorageSettingFourth.Name = "simpleSeparatorDBStorageSettingFourth";
            simpleSeparatorDBStorageSettingFourth.Size = new System.Drawing.Size(11, 79);
            simpleSeparatorDBStorageSettingFourth.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            // 
            // layoutControlGroupProtocollReport
            // 
            layoutControlGroupProtocollReport.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemMandatoryChapterLong, emptySpaceItemProtocollReportSettings, simpleSeparatorProtocollReportFirst, layoutControlItemDirectXDrawing, simpleSeparatorDirectX });
            layoutControlGroupProtocollReport.Location = new System.Drawing.Point(0, 122);
            layoutControlGroupProtocollReport.Name = "layoutControlGroupProtocollReport";
            layoutControlGroupProtocollReport.Size = new System.Drawing.Size(1168, 122);
            layoutControlGroupProtocollReport.Text = "Protocoll && Report";
            // 
            // layoutControlItemMandatoryChapterLong
            // 
            layoutControlItemMandatoryChapterLong.Control = checkButtonMandatoryChapterLong;
            layoutControlItemMandatoryChapterLong.Location = new System.Drawing.Point(0, 0);
            layoutControlItemMandatoryChapterLong.MaxSize = new System.Drawing.Size(104, 79);
            layoutControlItemMandatoryChapterLong.MinSize = new System.Drawing.Size(104, 79);
            layoutControlItemMandatoryChapterLong.Name = "layoutControlItemMandatoryChapterLong";
            layoutControlItemMandatoryChapterLong.Size = new System.Drawing.Size(104, 79);
            layoutControlItemMandatoryChapterLong.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemMandatoryChapterLong.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemMandatoryChapterLong.TextVisible = false;
            // 
            // emptySpaceItemProtocollReportSettings
            // 
            emptySpaceItemProtocollReportSettings.AllowHotTrack = false;
            emptySpaceItemProtocollReportSettings.Location = new System.Drawing.Point(230, 0);
            emptySpaceItemProtocollReportSettings.Name = "emptySpaceItemProtocollReportSettings";
            emptySpaceItemProtocollReportSettings.Size = new System.Drawing.Size(914, 79);
            emptySpaceItemProtocollReportSettings.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparatorProtocollReportFirst
            // 
            simpleSeparatorProtocollReportFirst.AllowHotTrack = false;
            simpleSeparatorProtocollReportFirst.Location = new System.Drawing.Point(104, 0);
            simpleSeparatorProtocollReportFirst.Name = "simpleSeparatorProtocollReportFirst";
            simpleSeparatorProtocollReportFirst.Size = new System.Drawing.Size(11, 79);
            simpleSeparatorProtocollReportFirst.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            // 
            // layoutControlItemDirectXDrawing
            // 
            layoutControlItemDirectXDrawing.Control = checkButtonUseDirectXDrawing;
            layoutControlItemDirectXDrawing.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItemDirectXDrawing.CustomizationFormText = "layoutControlItemMandatoryChapterLong";
            layoutControlItemDirectXDrawing.Location = new System.Drawing.Point(115, 0);
            layoutControlItemDirectXDrawing.MaxSize = new System.Drawing.Size(104, 79);
            layoutControlItemDirectXDrawing.MinSize = new System.Drawing.Size(104, 79);
            layoutControlItemDirectXDrawing.Name = "layoutControlItemMandatoryChapterLong1";
            layoutControlItemDirectXDrawing.Size = new System.Drawing.Size(104, 79);
            layoutControlItemDirectXDrawing.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemDirectXDrawing.Text = "layoutControlItemMandatoryChapterLong";
            layoutControlItemDirectXDrawing.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemDirectXDrawing.TextVisible = false;
            // 
            // simpleSeparatorDirectX
            // 
            simpleSeparatorDirectX.AllowHotTrack = false;
            simpleSeparatorDirectX.Location = new System.Drawing.Point(219, 0);
            simpleSeparatorDirectX.Name = "simpleSeparator1";
            simpleSeparatorDirectX.Size = new System.Drawing.Size(11, 79);
            simpleSeparatorDirectX.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            // 
            // emptySpaceItemProtocollingSettings
            // 
            emptySpaceItemProtocollingSettings.AllowHotTrack = false;
            emptySpaceItemProtocollingSettings.Location = new System.Drawing.Point(0, 244);
            emptySpaceItemProtocollingSettings.Name = "emptySpaceItemProtocollingSettings";
            emptySpaceItemProtocollingSettings.Size = new System.Drawing.Size(1168, 246);
            emptySpaceItemProtocollingSettings.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupMIGSettingsTab
            // 
            layoutControlGroupMIGSettingsTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupMIGExternalDbSettings, emptySpaceItemMIGSettings, layoutControlGroupMIGDefaultProjects, layoutControlGroupMIGSync });
            layoutControlGroupMIGSettingsTab.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupMIGSettingsTab.Name = "layoutControlGroupMigSettingsTab";
            layoutControlGroupMIGSettingsTab.Size = new System.Drawing.Size(1168, 490);
            layoutControlGroupMIGSettingsTab.Text = "MIG Settings";
            // 
            // layoutControlGroupMIGExternalDbSettings
            // 
            layoutControlGroupMIGExternalDbSettings.Enabled = false;
            layoutControlGroupMIGExternalDbSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemMIGKontaktePath, layoutControlItemMIGKontakteTableName, layoutControlItemMIGSuchkreisePath, layoutControlItemMIGSuchkreiseTableName, layoutControlItemMIGGrunddatenPath, layoutControlItemMIGGrunddatenTableName, emptySpaceItem2 });
            layoutControlGroupMIGExternalDbSettings.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupMIGExternalDbSettings.Name = "layoutControlGroupMIGExternalDbSettings";
            layoutControlGroupMIGExternalDbSettings.Size = new System.Drawing.Size(1168, 115);
            layoutControlGroupMIGExternalDbSettings.Text = "File && Database Settings";
            layoutControlGroupMIGExternalDbSettings.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // layoutControlItemMIGKontaktePath
            // 
            layoutControlItemMIGKontaktePath.Control = buttonEditMIGKontaktePath;
            layoutControlItemMIGKontaktePath.Location = new System.Drawing.Point(0, 0);
            layoutControlItemMIGKontaktePath.Name = "layoutControlItemMIGKontaktePath";
            layoutControlItemMIGKontaktePath.Size = new System.Drawing.Size(604, 24);
            layoutControlItemMIGKontaktePath.Text = "Kontakte Path";
            layoutControlItemMIGKontaktePath.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItemMIGKontakteTableName
            // 
            layoutControlItemMIGKontakteTableName.Control = textEditMIGKontakteTableName;
            layoutControlItemMIGKontakteTableName.Location = new System.Drawing.Point(604, 0);
            layoutControlItemMIGKontakteTableName.Name = "layoutControlItemMIGKontakteTableName";
            layoutControlItemMIGKontakteTableName.Size = new System.Drawing.Size(214, 24);
            layoutControlItemMIGKontakteTableName.Text = "Table";
            layoutControlItemMIGKontakteTableName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItemMIGKontakteTableName.TextSize = new System.Drawing.Size(26, 13);
            layoutControlItemMIGKontakteTableName.TextToControlDistance = 5;
            // 
            // layoutControlItemMIGSuchkreisePath
            // 
            layoutControlItemMIGSuchkreisePath.Control = buttonEditMIGSuchkreisePath;
            layoutControlItemMIGSuchkreisePath.Location = new System.Drawing.Point(0, 24);
            layoutControlItemMIGSuchkreisePath.Name = "layoutControlItemMIGSuchkreisePath";
            layoutControlItemMIGSuchkreisePath.Size = new System.Drawing.Size(604, 24);
            layoutControlItemMIGSuchkreisePath.Text = "Suchkreise Path";
            layoutControlItemMIGSuchkreisePath.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItemMIGSuchkreiseTableName
            // 
            layoutControlItemMIGSuchkreiseTableName.Control = textEditMIGSuchkreiseTableName;
            layoutControlItemMIGSuchkreiseTableName.Location = new System.Drawing.Point(604, 24);
            layoutControlItemMIGSuchkreiseTableName.Name = "layoutControlItemMIGSuchkreiseTableName";
            layoutControlItemMIGSuchkreiseTableName.Size = new System.Drawing.Size(214, 24);
            layoutControlItemMIGSuchkreiseTableName.Text = "Table";
            layoutControlItemMIGSuchkreiseTableName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItemMIGSuchkreiseTableName.TextSize = new System.Drawing.Size(26, 13);
            layoutControlItemMIGSuchkreiseTableName.TextToControlDistance = 5;
            // 
            // layoutControlItemMIGGrunddatenPath
            // 
            layoutControlItemMIGGrunddatenPath.Control = buttonEditMIGGrunddatenPath;
            layoutControlItemMIGGrunddatenPath.Location = new System.Drawing.Point(0, 48);
            layoutControlItemMIGGrunddatenPath.Name = "layoutControlItemMIGGrunddatenPath";
            layoutControlItemMIGGrunddatenPath.Size = new System.Drawing.Size(604, 24);
            layoutControlItemMIGGrunddatenPath.Text = "Grunddaten Path";
            layoutControlItemMIGGrunddatenPath.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItemMIGGrunddatenTableName
            // 
            layoutControlItemMIGGrunddatenTableName.Control = textEditMIGGrunddatenTableName;
            layoutControlItemMIGGrunddatenTableName.Location = new System.Drawing.Point(604, 48);
            layoutControlItemMIGGrunddatenTableName.Name = "layoutControlItemMIGGrunddatenTableName";
            layoutControlItemMIGGrunddatenTableName.Size = new System.Drawing.Size(214, 24);
            layoutControlItemMIGGrunddatenTableName.Text = "Table";
            layoutControlItemMIGGrunddatenTableName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItemMIGGrunddatenTableName.TextSize = new System.Drawing.Size(26, 13);
            layoutControlItemMIGGrunddatenTableName.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(818, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(326, 72);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemMIGSettings
            // 
            emptySpaceItemMIGSettings.AllowHotTrack = false;
            emptySpaceItemMIGSettings.Location = new System.Drawing.Point(0, 370);
            emptySpaceItemMIGSettings.Name = "emptySpaceItemMIGSettings";
            emptySpaceItemMIGSettings.Size = new System.Drawing.Size(1168, 120);
            emptySpaceItemMIGSettings.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupMIGDefaultProjects
            // 
            layoutControlGroupMIGDefaultProjects.Enabled = false;
            layoutControlGroupMIGDefaultProjects.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemMIGKandidatProjectId, layoutControlItemMIGSuchkreisProjectId, layoutControlItemMIGGrunddatenProjectId, emptySpaceItem1 });
            layoutControlGroupMIGDefaultProjects.Location = new System.Drawing.Point(0, 115);
            layoutControlGroupMIGDefaultProjects.Name = "layoutControlGroupMIGDefaultProjects";
            layoutControlGroupMIGDefaultProjects.Size = new System.Drawing.Size(1168, 115);
            layoutControlGroupMIGDefaultProjects.Text = "Default ProjectIds";
            // 
            // layoutControlItemMIGKandidatProjectId
            // 
            layoutControlItemMIGKandidatProjectId.Control = textEditMIGKandidatProjectId;
            layoutControlItemMIGKandidatProjectId.Location = new System.Drawing.Point(0, 0);
            layoutControlItemMIGKandidatProjectId.Name = "layoutControlItemMIGKandidatProjectId";
            layoutControlItemMIGKandidatProjectId.Size = new System.Drawing.Size(180, 24);
            layoutControlItemMIGKandidatProjectId.Text = "Kandidat ProjectID";
            layoutControlItemMIGKandidatProjectId.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItemMIGSuchkreisProjectId
            // 
            layoutControlItemMIGSuchkreisProjectId.Control = textEditMIGSuchkreisProjectId;
            layoutControlItemMIGSuchkreisProjectId.Location = new System.Drawing.Point(0, 24);
            layoutControlItemMIGSuchkreisProjectId.Name = "layoutControlItemMIGSuchkreisProjectId";
            layoutControlItemMIGSuchkreisProjectId.Size = new System.Drawing.Size(180, 24);
            layoutControlItemMIGSuchkreisProjectId.Text = "Suchkreis ProjectID";
            layoutControlItemMIGSuchkreisProjectId.TextSize = new System.Drawing.Size(122, 13);
            // 
            // layoutControlItemMIGGrunddatenProjectId
            // 
            layoutControlItemMIGGrunddatenProjectId.Control = textEditMIGGrunddatenProjectId;
            layoutControlItemMIGGrunddatenProjectId.Location = new System.Drawing.Point(0, 48);
            layoutControlItemMIGGrunddatenProjectId.Name = "layoutControlItemMIGGrunddatenProjectId";
            layoutControlItemMIGGrunddatenProjectId.Size = new System.Drawing.Size(180, 24);
            layoutControlItemMIGGrunddatenProjectId.Text = "Grunddaten ProjectID";
            layoutControlItemMIGGrunddatenProjectId.TextSize = new System.Drawing.Size(122, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(180, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(964, 72);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupMIGSync
            // 
            layoutControlGroupMIGSync.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemMIGCycleStart, emptySpaceItemMIGSync, layoutControlItemMIGExportPathSuchkreiseAndKandidaten, simpleSeparatorSync, layoutControlItemMIGDefaultPathSpecialReport, layoutControlItemMIGExportPathOnlyCandidates, emptySpaceItem3 });
            layoutControlGroupMIGSync.Location = new System.Drawing.Point(0, 230);
            layoutControlGroupMIGSync.Name = "layoutControlGroupMIGSync";
            layoutControlGroupMIGSync.Size = new System.Drawing.Size(1168, 140);
            layoutControlGroupMIGSync.Text = "Synchronization";
            // 
            // layoutControlItemMIGCycleStart
            // 
            layoutControlItemMIGCycleStart.Control = dateEditMIGCylceStart;
            layoutControlItemMIGCycleStart.Location = new System.Drawing.Point(0, 0);
            layoutControlItemMIGCycleStart.Name = "layoutControlItemMIGCycleStart";
            layoutControlItemMIGCycleStart.Size = new System.Drawing.Size(437, 24);
            layoutControlItemMIGCycleStart.Text = "Cycle Start";
            layoutControlItemMIGCycleStart.TextSize = new System.Drawing.Size(122, 13);
            // 
            // emptySpaceItemMIGSync
            // 
            emptySpaceItemMIGSync.AllowHotTrack = false;
            emptySpaceItemMIGSync.Location = new System.Drawing.Point(437, 0);
            emptySpaceItemMIGSync.Name = "emptySpaceItemMIGSync";
            emptySpaceItemMIGSync.Size = new System.Drawing.Size(707, 24);
            emptySpaceItemMIGSync.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemMIGExportPathSuchkreiseAndKandidaten
            // 
            layoutControlItemMIGExportPathSuchkreiseAndKandidaten.Control = buttonEditMIGExportPathSuchkreiseAndKandidaten;
            layoutControlItemMIGExportPathSuchkreiseAndKandidaten.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItemMIGExportPathSuchkreiseAndKandidaten.CustomizationFormText = "layoutControlItemMIGExportPathSuchkreiseAndKandidaten";
            layoutControlItemMIGExportPathSuchkreiseAndKandidaten.Location = new System.Drawing.Point(0, 25);
            layoutControlItemMIGExportPathSuchkreiseAndKandidaten.Name = "layoutControlItemMIGExportPathSuchkreiseAndKandidaten";
            layoutControlItemMIGExportPathSuchkreiseAndKandidaten.Size = new System.Drawing.Size(602, 24);
            layoutControlItemMIGExportPathSuchkreiseAndKandidaten.Text = "Export Path - Suchkreise and Candidates";
            layoutControlItemMIGExportPathSuchkreiseAndKandidaten.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItemMIGExportPathSuchkreiseAndKandidaten.TextSize = new System.Drawing.Size(200, 13);
            layoutControlItemMIGExportPathSuchkreiseAndKandidaten.TextToControlDistance = 5;
            // 
            // simpleSeparatorSync
            // 
            simpleSeparatorSync.AllowHotTrack = false;
            simpleSeparatorSync.Location = new System.Drawing.Point(0, 24);
            simpleSeparatorSync.Name = "simpleSeparatorSync";
            simpleSeparatorSync.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            simpleSeparatorSync.Size = new System.Drawing.Size(602, 1);
            // 
            // layoutControlItemMIGDefaultPathSpecialReport
            // 
            layoutControlItemMIGDefaultPathSpecialReport.Control = buttonEditMIGDefaultPathSpecialReport;
            layoutControlItemMIGDefaultPathSpecialReport.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItemMIGDefaultPathSpecialReport.CustomizationFormText = "layoutControlItemMIGExportPathSuchkreiseAndKandidaten";
            layoutControlItemMIGDefaultPathSpecialReport.Location = new System.Drawing.Point(0, 73);
            layoutControlItemMIGDefaultPathSpecialReport.Name = "layoutControlItemMIGDefaultPathSpecialReport";
            layoutControlItemMIGDefaultPathSpecialReport.Size = new System.Drawing.Size(602, 24);
            layoutControlItemMIGDefaultPathSpecialReport.Text = "Default Path - Special Report";
            layoutControlItemMIGDefaultPathSpecialReport.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItemMIGDefaultPathSpecialReport.TextSize = new System.Drawing.Size(200, 13);
            layoutControlItemMIGDefaultPathSpecialReport.TextToControlDistance = 5;
            // 
            // layoutControlItemMIGExportPathOnlyCandidates
            // 
            layoutControlItemMIGExportPathOnlyCandidates.Control = buttonEditMIGExportPathOnlyKandidaten;
            layoutControlItemMIGExportPathOnlyCandidates.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItemMIGExportPathOnlyCandidates.CustomizationFormText = "layoutControlItemMIGExportPathOnlyCandidatesExport Path";
            layoutControlItemMIGExportPathOnlyCandidates.Location = new System.Drawing.Point(0, 49);
            layoutControlItemMIGExportPathOnlyCandidates.Name = "layoutControlItemMIGExportPathOnlyCandidates";
            layoutControlItemMIGExportPathOnlyCandidates.Size = new System.Drawing.Size(602, 24);
            layoutControlItemMIGExportPathOnlyCandidates.Text = "Export Path - Only Kandidaten";
            layoutControlItemMIGExportPathOnlyCandidates.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItemMIGExportPathOnlyCandidates.TextSize = new System.Drawing.Size(200, 13);
            layoutControlItemMIGExportPathOnlyCandidates.TextToControlDistance = 5;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(602, 24);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(542, 73);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // barButtonItemDropDownDbType
            // 
            barButtonItemDropDownDbType.ActAsDropDown = true;
            barButtonItemDropDownDbType.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            barButtonItemDropDownDbType.Caption = "Change Database Type";
            barButtonItemDropDownDbType.Id = 1;
            barButtonItemDropDownDbType.Name = "barButtonItemDropDownDbType";
            // 
            // openFileDialog
            // 
            openFileDialog.FileName = "OpenFileDialog1";
            // 
            // simpleButtonRunNormalization
            // 
            simpleButtonRunNormalization.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            simpleButtonRunNormalization.ImageOptions.SvgImage = Resources.SvgResources.Action_ScanDatabase;
            simpleButtonRunNormalization.Location = new System.Drawing.Point(23, 407);
            simpleButtonRunNormalization.MaximumSize = new System.Drawing.Size(100, 75);
            simpleButtonRunNormalization.MinimumSize = new System.Drawing.Size(100, 75);
            simpleButtonRunNormalization.Name = "simpleButtonRunNormalization";
            simpleButtonRunNormalization.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            simpleButtonRunNormalization.Size = new System.Drawing.Size(100, 75);
            simpleButtonRunNormalization.StyleController = layoutControlRoot;
            simpleButtonRunNormalization.TabIndex = 25;
            simpleButtonRunNormalization.Text = "Rescan Data";
            simpleButtonRunNormalization.Click += simpleButtonRunNormalization_Click;
            // 
            // layoutControlItemRunNormalization
            // 
            layoutControlItemRunNormalization.Control = simpleButtonRunNormalization;
            layoutControlItemRunNormalization.Location = new System.Drawing.Point(0, 0);
            layoutControlItemRunNormalization.Name = "layoutControlItemRunNormalization";
            layoutControlItemRunNormalization.Size = new System.Drawing.Size(107, 79);
            layoutControlItemRunNormalization.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemRunNormalization.TextVisible = false;
            // 
            // layoutControlGroupSearchBot
            // 
            layoutControlGroupSearchBot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemRunNormalization, layoutControlItemPrimarySearchLanguage, emptySpaceItemPrimarySearchLanguage, emptySpaceItemSearchBot, simpleSeparatorProtocolSearch });
            layoutControlGroupSearchBot.Location = new System.Drawing.Point(0, 368);
            layoutControlGroupSearchBot.Name = "layoutControlGroupSearchBot";
            layoutControlGroupSearchBot.Size = new System.Drawing.Size(1168, 122);
            layoutControlGroupSearchBot.Text = "Protocol Search";
            // 
            // lookUpEditPrimarySearchLanguage
            // 
            lookUpEditPrimarySearchLanguage.Location = new System.Drawing.Point(130, 423);
            lookUpEditPrimarySearchLanguage.MenuManager = ribbonControl;
            lookUpEditPrimarySearchLanguage.Name = "lookUpEditPrimarySearchLanguage";
            lookUpEditPrimarySearchLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpEditPrimarySearchLanguage.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StringValue", "KeyValue") });
            lookUpEditPrimarySearchLanguage.Properties.DisplayMember = "StringValue";
            lookUpEditPrimarySearchLanguage.Properties.ShowHeader = false;
            lookUpEditPrimarySearchLanguage.Properties.ShowFooter = false;
            lookUpEditPrimarySearchLanguage.Properties.ValueMember = "KeyValue";
            lookUpEditPrimarySearchLanguage.Size = new System.Drawing.Size(145, 20);
            lookUpEditPrimarySearchLanguage.StyleController = layoutControlRoot;
            lookUpEditPrimarySearchLanguage.TabIndex = 26;
            lookUpEditPrimarySearchLanguage.EditValueChanged += lookUpEditPrimarySearchLanguage_EditValueChanged;
            lookUpEditPrimarySearchLanguage.EditValueChanging += lookUpEditPrimarySearchLanguage_EditValueChanging;
            // 
            // layoutControlItemPrimarySearchLanguage
            // 
            layoutControlItemPrimarySearchLanguage.Control = lookUpEditPrimarySearchLanguage;
            layoutControlItemPrimarySearchLanguage.Location = new System.Drawing.Point(107, 0);
            layoutControlItemPrimarySearchLanguage.MaxSize = new System.Drawing.Size(149, 41);
            layoutControlItemPrimarySearchLanguage.MinSize = new System.Drawing.Size(149, 41);
            layoutControlItemPrimarySearchLanguage.Name = "layoutControlItemPrimarySearchLanguage";
            layoutControlItemPrimarySearchLanguage.Size = new System.Drawing.Size(149, 41);
            layoutControlItemPrimarySearchLanguage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemPrimarySearchLanguage.Text = "Primary Search Language";
            layoutControlItemPrimarySearchLanguage.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItemPrimarySearchLanguage.TextSize = new System.Drawing.Size(122, 13);
            // 
            // simpleSeparatorProtocolSearch
            // 
            simpleSeparatorProtocolSearch.AllowHotTrack = false;
            simpleSeparatorProtocolSearch.Location = new System.Drawing.Point(256, 0);
            simpleSeparatorProtocolSearch.Name = "simpleSeparatorProtocolSearch";
            simpleSeparatorProtocolSearch.Size = new System.Drawing.Size(11, 79);
            simpleSeparatorProtocolSearch.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            // 
            // emptySpaceItemPrimarySearchLanguage
            // 
            emptySpaceItemPrimarySearchLanguage.AllowHotTrack = false;
            emptySpaceItemPrimarySearchLanguage.Location = new System.Drawing.Point(107, 41);
            emptySpaceItemPrimarySearchLanguage.Name = "emptySpaceItemPrimarySearchLanguage";
            emptySpaceItemPrimarySearchLanguage.Size = new System.Drawing.Size(149, 38);
            emptySpaceItemPrimarySearchLanguage.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemSearchBot
            // 
            emptySpaceItemSearchBot.AllowHotTrack = false;
            emptySpaceItemSearchBot.Location = new System.Drawing.Point(267, 0);
            emptySpaceItemSearchBot.Name = "emptySpaceItemSearchBot";
            emptySpaceItemSearchBot.Size = new System.Drawing.Size(877, 79);
            emptySpaceItemSearchBot.TextSize = new System.Drawing.Size(0, 0);
            // 
            // AdminControls_ApplicationSettings
            // 
            Controls.Add(layoutControlRoot);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbonControl);
            Name = "AdminControls_ApplicationSettings";
            Size = new System.Drawing.Size(1203, 648);
            ((System.ComponentModel.ISupportInitialize)ribbonControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuReportStoreSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuImageQuality).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlRoot).EndInit();
            layoutControlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEditAppSuffix.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditAppBorderColor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditMIGCylceStart.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEditMIGCylceStart.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditMIGGrunddatenProjectId.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditMIGSuchkreisProjectId.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditMIGKandidatProjectId.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditMIGSuchkreiseTableName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditMIGGrunddatenTableName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditMIGKontakteTableName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMIGGrunddatenPath.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMIGSuchkreisePath.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMIGKontaktePath.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditMaxAttachmentSize.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenuAbsenceNotification).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMIGExportPathSuchkreiseAndKandidaten.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMIGExportPathOnlyKandidaten.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMIGDefaultPathSpecialReport.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroupSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupGeneralSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupLicenceSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemUsageSummaryUponLoginFailed).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemLicenceSetting).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorLicenceSettingFirst).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemNotifyAtAbsence).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorLicenceSettingSecond).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupNetwork).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRemoteCompatibility).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemNetworkSettingsFirst).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAppStyling).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAppBorderColor).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemAppStyling).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorAppStylingFirst).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAppSuffix).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupProtocollingSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupDatabaseStorageSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemStoreAttachments).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemDatabaseStorageSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorDBStorageSettingFirst).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorDBStorageSettingSecond).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorDBStorageSettingThird).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemReportStoreSetting).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemImageQuality).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMaxAttachmentSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItemMaxAttachmenSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemMaxAttachmentSizeBottom).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemMaxAttachmentSizeTop).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorDBStorageSettingFourth).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupProtocollReport).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMandatoryChapterLong).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemProtocollReportSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorProtocollReportFirst).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemDirectXDrawing).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorDirectX).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemProtocollingSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMIGSettingsTab).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMIGExternalDbSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGKontaktePath).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGKontakteTableName).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGSuchkreisePath).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGSuchkreiseTableName).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGGrunddatenPath).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGGrunddatenTableName).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemMIGSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMIGDefaultProjects).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGKandidatProjectId).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGSuchkreisProjectId).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGGrunddatenProjectId).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupMIGSync).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGCycleStart).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemMIGSync).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGExportPathSuchkreiseAndKandidaten).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorSync).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGDefaultPathSpecialReport).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemMIGExportPathOnlyCandidates).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRunNormalization).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupSearchBot).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEditPrimarySearchLanguage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemPrimarySearchLanguage).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleSeparatorProtocolSearch).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemPrimarySearchLanguage).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItemSearchBot).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
