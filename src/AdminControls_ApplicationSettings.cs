/*
 * An administrator control for application settings, built on a DevExpress ribbon and a tabbed
 * layout. The constructor creates the designer controls and writes localized captions into them.
 * It keeps the database-availability callback, opens the General page and hides the tab headers.
 * It then runs LoadData, FillControls, SetVisibility, InitializeLicence and SetRights in that
 * fixed order. Private fields hold setting values in their own types (minutes, image quality,
 * print store mode, color, suffix, search language) next to the control references they appear
 * alongside.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using System.Windows.Forms;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.LicenceUi;
using Gartetix.GartetixX.Data;
namespace Gartetix.GartetixX.AdminTools;
public partial class AdminControls_ApplicationSettings : DevExpress.XtraEditors.XtraUserControl
{
    /// <summary>
    /// Set once from the constructor argument before LoadData and the later setup calls run, so
    /// those calls can already use it; the assignment does not check for null.
    /// </summary>
    private System.Func<DatabaseAvailability, bool> _setDatabaseIcon;
    /// <summary>
    /// Holds a minute count; the absence popup's captions offer never, 15, 30 and 60 minutes.
    /// </summary>
    private int        _absenceNotifiyMinutes;
    /// <summary>
    /// Starts as Medium, so until another value is assigned the control treats image quality as
    /// Medium.
    /// </summary>
    private ImageQualitySetting _imageQualitySettingValue = ImageQualitySetting.Medium;
    private bool       _licenceUsageMessage;
    private int        _currentMaxAttachmentSize;
    private bool       _attachmentsSettingValue;
    private bool       _remoteCompatiblitySettingValue;
    private bool       _mandatoryChapterLong;
    private bool       _useDirectXDrawing;
    private PrintStoreSetting _printStoreSetting;
    /// <summary>
    /// Nullable, so "no custom border color" is a separate state from every real color, including
    /// black or transparent.
    /// </summary>
    private System.Drawing.Color? _customBorderColor;
    /// <summary>
    /// A plain string that can be null, so code reading it cannot assume it is non-empty.
    /// </summary>
    private string _customAppSuffix;
    private PrintLanguage _primarySearchLanguage;

    private bool _databaseIsMsSql;
    private bool _updating;
    private bool _migSettingsEnabled;

    private System.ComponentModel.IContainer components;
    private RibbonControl ribbonControl;
    private RibbonPage ribbonPageApplicationSettings;
    private RibbonStatusBar ribbonStatusBar;
    private LayoutControl layoutControlRoot;
    private LayoutControlGroup Root;
    private BarStaticItem barStaticItemDatabaseVersion;
    private BarStaticItem barStaticItemDatabaseMigration;
    private RepositoryItemSpinEdit repositoryItemSpinEdit1;
    private BarButtonItem barButtonItemDropDownDbType;
    private BarButtonItem barButtonItemStorePrintByPdf;
    private BarButtonItem barButtonItemStoreOnlyToDb;
    private BarButtonItem barButtonItemStoreNone;
    private BarButtonItem barButtonItemImageQuality_Low;
    private PopupMenu popupMenuImageQuality;
    private BarButtonItem barButtonItemImageQuality_Medium;
    private BarButtonItem barButtonItemImageQuality_High;
    private BarButtonItem barButtonItemImageQuality_Min;
    private PopupMenu popupMenuReportStoreSettings;
    private CheckButton checkButtonUsageSummaryUponLoginFailed;
    /// <summary>
    /// Its tab headers are hidden in the constructor, so the user cannot switch pages here; only
    /// code that sets SelectedTabPage changes the visible page.
    /// </summary>
    private TabbedControlGroup tabbedControlGroupSettings;
    private LayoutControlGroup layoutControlGroupGeneralSettings;
    private LayoutControlItem layoutControlItemUsageSummaryUponLoginFailed;
    private EmptySpaceItem emptySpaceItemLicenceSetting;
    private LayoutControlGroup layoutControlGroupLicenceSettings;
    private SimpleSeparator simpleSeparatorLicenceSettingFirst;
    private DropDownButton dropDownButtonNotifyAtAbsence;
    private LayoutControlItem layoutControlItemNotifyAtAbsence;
    private RibbonPageGroup ribbonPageGroupCategories;
    private SpinEdit spinEditMaxAttachmentSize;
    private DropDownButton dropDownButtonImageQuality;
    private DropDownButton dropDownButtonReportStoreSetting;
    private CheckButton checkButtonStoreAttachments;
    private SimpleSeparator simpleSeparatorLicenceSettingSecond;
    private LayoutControlGroup layoutControlGroupDatabaseStorageSettings;
    private LayoutControlItem layoutControlItemStoreAttachments;
    private EmptySpaceItem emptySpaceItemDatabaseStorageSettings;
    private SimpleSeparator simpleSeparatorDBStorageSettingFirst;
    private SimpleSeparator simpleSeparatorDBStorageSettingSecond;
    private SimpleSeparator simpleSeparatorDBStorageSettingThird;
    private LayoutControlItem layoutControlItemReportStoreSetting;
    private LayoutControlItem layoutControlItemImageQuality;
    private LayoutControlItem layoutControlItemMaxAttachmentSize;
    private SimpleLabelItem simpleLabelItemMaxAttachmenSize;
    private EmptySpaceItem emptySpaceItemMaxAttachmentSizeBottom;
    private EmptySpaceItem emptySpaceItemMaxAttachmentSizeTop;
    private BarCheckItem barCheckItemGeneralGroup;
    private CheckButton checkButtonMandatoryChapterLong;
    private SimpleSeparator simpleSeparatorDBStorageSettingFourth;
    private LayoutControlGroup layoutControlGroupProtocollReport;
    private LayoutControlItem layoutControlItemMandatoryChapterLong;
    private EmptySpaceItem emptySpaceItemProtocollReportSettings;
    private SimpleSeparator simpleSeparatorProtocollReportFirst;
    private PopupMenu popupMenuAbsenceNotification;
    private BarButtonItem barButtonItemAbsenceAllowance_Never;
    private BarButtonItem barButtonItemAbsenceAllowance_15Minutes;
    private BarButtonItem barButtonItemAbsenceAllowance_30Minutes;
    private BarButtonItem barButtonItemAbsenceAllowance_60Minutes;
    private BarCheckItem barCheckItemProtocollingGroup;
    private CheckButton checkButtonRemoteCompatibility;
    private LayoutControlGroup layoutControlGroupNetwork;
    private LayoutControlItem layoutControlItemRemoteCompatibility;
    private EmptySpaceItem emptySpaceItemNetworkSettingsFirst;
    private LayoutControlGroup layoutControlGroupProtocollingSettings;
    private ButtonEdit buttonEditMIGKontaktePath;
    private LayoutControlItem layoutControlItemMIGKontaktePath;
    private ButtonEdit buttonEditMIGGrunddatenPath;
    private ButtonEdit buttonEditMIGSuchkreisePath;
    private LayoutControlItem layoutControlItemMIGSuchkreisePath;
    private LayoutControlItem layoutControlItemMIGGrunddatenPath;
    private TextEdit textEditMIGGrunddatenProjectId;
    private TextEdit textEditMIGSuchkreisProjectId;
    private TextEdit textEditMIGKandidatProjectId;
    private TextEdit textEditMIGSuchkreiseTableName;
    private TextEdit textEditMIGGrunddatenTableName;
    private TextEdit textEditMIGKontakteTableName;
    private LayoutControlGroup layoutControlGroupMIGExternalDbSettings;
    private LayoutControlItem layoutControlItemMIGKontakteTableName;
    private LayoutControlItem layoutControlItemMIGKandidatProjectId;
    private LayoutControlItem layoutControlItemMIGSuchkreisProjectId;
    private LayoutControlItem layoutControlItemMIGSuchkreiseTableName;
    private LayoutControlItem layoutControlItemMIGGrunddatenTableName;
    private LayoutControlItem layoutControlItemMIGGrunddatenProjectId;
    private EmptySpaceItem emptySpaceItem2;
    private OpenFileDialog openFileDialog;
    private EmptySpaceItem emptySpaceItemProtocollingSettings;
    private LayoutControlGroup layoutControlGroupMIGSettingsTab;
    private EmptySpaceItem emptySpaceItemMIGSettings;
    private LayoutControlGroup layoutControlGroupMIGDefaultProjects;
    private BarButtonItem barButtonItemMIGSaveSettings;
    private BarCheckItem barCheckItemMIGSettings;
    private RibbonPageGroup ribbonPageGroupMIGSettings;
    private EmptySpaceItem emptySpaceItem1;
    private BarButtonItem barButtonItemMIGSync;
    private DateEdit dateEditMIGCylceStart;
    private LayoutControlGroup layoutControlGroupMIGSync;
    private LayoutControlItem layoutControlItemMIGCycleStart;
    private EmptySpaceItem emptySpaceItemMIGSync;
    private ButtonEdit buttonEditMIGExportPathSuchkreiseAndKandidaten;
    private LayoutControlItem layoutControlItemMIGExportPathSuchkreiseAndKandidaten;
    private BarButtonItem barButtonItemMIGExport;
    private BarButtonItem barButtonItemMIGReapplyAttributes;
    private ButtonEdit buttonEditMIGExportPathOnlyKandidaten;
    private LayoutControlItem layoutControlItemMIGExportPathOnlyCandidates;
    private EmptySpaceItem emptySpaceItem3;
    private SimpleSeparator simpleSeparatorSync;
    private ButtonEdit buttonEditMIGDefaultPathSpecialReport;
    private LayoutControlItem layoutControlItemMIGDefaultPathSpecialReport;
    private CheckButton checkButtonUseDirectXDrawing;
    private LayoutControlItem layoutControlItemDirectXDrawing;
    private SimpleSeparator simpleSeparatorDirectX;
    private ColorPickEdit colorPickEditAppBorderColor;
    private LayoutControlItem layoutControlItemAppBorderColor;
    private LayoutControlGroup layoutControlGroupAppStyling;
    private BarCheckItem barCheckItemApplicationStyling;
    private TextEdit textEditAppSuffix;
    private EmptySpaceItem emptySpaceItemAppStyling;
    private SimpleSeparator simpleSeparatorAppStylingFirst;
    private LayoutControlItem layoutControlItemAppSuffix;
    private SimpleButton simpleButtonAppStylingApply;
    private LayoutControlItem layoutControlItem1;
    private LookUpEdit lookUpEditPrimarySearchLanguage;
    private SimpleButton simpleButtonRunNormalization;
    private LayoutControlGroup layoutControlGroupSearchBot;
    private LayoutControlItem layoutControlItemRunNormalization;
    private LayoutControlItem layoutControlItemPrimarySearchLanguage;
    private EmptySpaceItem emptySpaceItemPrimarySearchLanguage;
    private EmptySpaceItem emptySpaceItemSearchBot;
    private SimpleSeparator simpleSeparatorProtocolSearch;

    /// <summary>
    /// The callback takes a DatabaseAvailability value and returns a bool; the control stores it
    /// and does not call it here.
    /// </summary>
    public AdminControls_ApplicationSettings(System.Func<DatabaseAvailability, bool> aSetDatabaseIcon)
    {
        // Must run first: InitializeLanguage and every later step write to control fields, which
        // stay null until the designer code creates them.
        InitializeComponent();
        // Runs before LoadData and FillControls, so any caption those steps set replaces the
        // default text written here.
        InitializeLanguage();

        _setDatabaseIcon = aSetDatabaseIcon;

        // The General page is chosen while headers are still visible; after the next line it stays
        // the visible page until code selects another.
        tabbedControlGroupSettings.SelectedTabPage = layoutControlGroupGeneralSettings;

        tabbedControlGroupSettings.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

        // The DirectX option and its separator are hidden with LayoutVisibility.Never, which keeps
        // them out of the layout and frees their space; SetVisibility runs later and can still
        // change this.
        layoutControlItemDirectXDrawing.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        simpleSeparatorDirectX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        // The order holds: data is loaded before controls are filled, visibility is set on the
        // filled controls, and licence preparation and rights come last, acting on controls that
        // are already configured.
        LoadData();
        FillControls();
        SetVisibility();
        InitializeLicence();
        SetRights();
    }

    /// <summary>
    /// Every caption is read from ProLocalization.resMan by a string key, so changing a key here
    /// without matching the resources changes the text shown.
    /// </summary>
    private void InitializeLanguage()
    {
        // The ribbon page title, the category group and its three check items get their captions
        // first, then the MIG ribbon group and its four buttons.
        ribbonPageApplicationSettings.Text = ProLocalization.resMan.GetString("AppSettings");
        
        ribbonPageGroupCategories.Text = ProLocalization.resMan.GetString("Categories");
        barCheckItemGeneralGroup.Caption = ProLocalization.resMan.GetString("General");
        barCheckItemProtocollingGroup.Caption = ProLocalization.resMan.GetString("Protocolling");
        barCheckItemMIGSettings.Caption = ProLocalization.resMan.GetString("MIGSettings");

        ribbonPageGroupMIGSettings.Text = ProLocalization.resMan.GetString("MIGSettings");
        barButtonItemMIGSync.Caption = ProLocalization.resMan.GetString("MIGSync");
        barButtonItemMIGExport.Caption = ProLocalization.resMan.GetString("MIGExport");
        barButtonItemMIGSaveSettings.Caption = ProLocalization.resMan.GetString("SaveSettings");
        barButtonItemMIGReapplyAttributes.Caption = ProLocalization.resMan.GetString("MIGReapplyAttributes");
        
        // General settings
        layoutControlGroupLicenceSettings.Text = ProLocalization.resMan.GetString("LicenceSettings");
        // The labels of the General tab's licence group, which covers the login usage summary and
        // the absence notification drop-down with its four menu items.
        checkButtonUsageSummaryUponLoginFailed.Text = ProLocalization.resMan.GetString("UsageSummaryUponLoginFailed");
        dropDownButtonNotifyAtAbsence.Text = ProLocalization.resMan.GetString("NotifyUserAtAbsence");
        barButtonItemAbsenceAllowance_Never.Caption = ProLocalization.resMan.GetString("Never");
        // The leading "..." is joined in code, not stored in the resource, so the same prefix
        // appears before each of the three timed absence captions.
        barButtonItemAbsenceAllowance_15Minutes.Caption = "..." + ProLocalization.resMan.GetString("After15Minutes");
        barButtonItemAbsenceAllowance_30Minutes.Caption = "..." + ProLocalization.resMan.GetString("After30Minutes");
        barButtonItemAbsenceAllowance_60Minutes.Caption = "..." + ProLocalization.resMan.GetString("After1Hour");

        // Database storage settings
        layoutControlGroupDatabaseStorageSettings.Text = ProLocalization.resMan.GetString("DatabaseAndStorageSettings");
        checkButtonStoreAttachments.Text = ProLocalization.resMan.GetString("AlwaysStoreDocumentsDB");
        // Gives the initial caption as "label: value", using the same "None" resource that the
        // None menu item uses on the next line.
        dropDownButtonReportStoreSetting.Text = string.Format("{0}: {1}", ProLocalization.resMan.GetString("PrintStoreSettings"), ProLocalization.resMan.GetString("None"));
        barButtonItemStoreNone.Caption = ProLocalization.resMan.GetString("None");
        barButtonItemStorePrintByPdf.Caption = ProLocalization.resMan.GetString("AlwaysStorePdfReportPrints");
        barButtonItemStoreOnlyToDb.Caption = ProLocalization.resMan.GetString("AlwaysOnlyStoreToDb");
        // The spin editor's Text is set to the localized unit string, while the separate label
        // item carries the field description.
        spinEditMaxAttachmentSize.Text = ProLocalization.resMan.GetString("KB");
        simpleLabelItemMaxAttachmenSize.Text = ProLocalization.resMan.GetString("MaxAttachmentSize");

        // The drop-down gets only the plain localized label; the sizes appear only in the four
        // menu items below.
        dropDownButtonImageQuality.Text = ProLocalization.resMan.GetString("ImageQuality");

        // The size hint comes from the leading digits of a number: 60000.ToString() is "60000",
        // and Substring(0, 2) gives "60", so the caption reads "<Min text> (~60kb)".
        barButtonItemImageQuality_Min.Caption = string.Format("{0} (~{1}kb)",
                                                              ProLocalization.resMan.GetString("ImageQuality_Min"),
                                                              60000.ToString().Substring(0, 2));

        // 125000.ToString() is "125000", and Substring(0, 3) gives "125", so the caption reads
        // "<Low text> (~125kb)".
        barButtonItemImageQuality_Low.Caption = string.Format("{0} (~{1}kb)",
                                                              ProLocalization.resMan.GetString("ImageQuality_Low"),
                                                              125000.ToString().Substring(0, 3));

        // 350000 gives "350" from its first three characters; if a value here had fewer digits
        // than the substring length, Substring would throw ArgumentOutOfRangeException.
        barButtonItemImageQuality_Medium.Caption = string.Format("{0} (~{1}kb)",
                                                              ProLocalization.resMan.GetString("ImageQuality_Medium"),
                                                              350000.ToString().Substring(0, 3));

        // 700000 gives "700", so the four captions run 60, 125, 350 and 700 from Min to High.
        barButtonItemImageQuality_High.Caption = string.Format("{0} (~{1}kb)",
                                                              ProLocalization.resMan.GetString("ImageQuality_High"),
                                                              700000.ToString().Substring(0, 3));

        // Network Settings
        layoutControlGroupNetwork.Text = ProLocalization.resMan.GetString("NetworkSettings");
        // Sets the caption of the remote compatibility check button; it sits alone in the Network
        // group.
        checkButtonRemoteCompatibility.Text = ProLocalization.resMan.GetString("RemoteCompatibilityMode");

        // Protocoll and report settings
        layoutControlGroupProtocollReport.Text = ProLocalization.resMan.GetString("ProtocollAndReportSettings");
        // The MandatoryChapterLong check button is placed in the protocol and report group here.
        checkButtonMandatoryChapterLong.Text = ProLocalization.resMan.GetString("MandatoryChapterLong");

        // The text is set even though the constructor hides this item, so it is already correct if
        // the item is made visible later.
        checkButtonUseDirectXDrawing.Text = ProLocalization.resMan.GetString("UseDirectXInProtocolDrawing");

        // App styling
        layoutControlGroupAppStyling.Text = ProLocalization.resMan.GetString("AppPersonalization");
        // Only the Apply button and the two item labels are localized here; the color picker and
        // suffix editor keep the captions the designer gave them.
        simpleButtonAppStylingApply.Text = ProLocalization.resMan.GetString("Apply");
        layoutControlItemAppBorderColor.Text = ProLocalization.resMan.GetString("BorderColor");
        layoutControlItemAppSuffix.Text = ProLocalization.resMan.GetString("AppSuffix");

        // MIG group settings
        layoutControlGroupMIGExternalDbSettings.Text = ProLocalization.resMan.GetString("FileAndTableSettings");
        layoutControlItemMIGKontaktePath.Text = ProLocalization.resMan.GetString("MIGKontaktePath");
        // The same "Table" key labels all three table-name fields, so one resource change updates
        // the Kontakte, Suchkreise and Grunddaten items together.
        layoutControlItemMIGKontakteTableName.Text = ProLocalization.resMan.GetString("Table");
        layoutControlItemMIGSuchkreisePath.Text = ProLocalization.resMan.GetString("MIGSuchkreisePath");
        layoutControlItemMIGSuchkreiseTableName.Text = ProLocalization.resMan.GetString("Table");
        layoutControlItemMIGGrunddatenPath.Text = ProLocalization.resMan.GetString("MIGGrunddatenPath");
        layoutControlItemMIGGrunddatenTableName.Text = ProLocalization.resMan.GetString("Table");
        // The default project ID group and its three item labels follow the path and table labels.
        layoutControlGroupMIGDefaultProjects.Text = ProLocalization.resMan.GetString("MIGDefaultProjectIds");
        layoutControlItemMIGKandidatProjectId.Text = ProLocalization.resMan.GetString("MIGKandidatProjectId");
        layoutControlItemMIGSuchkreisProjectId.Text = ProLocalization.resMan.GetString("MIGSuchkreisProjectId");
        layoutControlItemMIGGrunddatenProjectId.Text = ProLocalization.resMan.GetString("MIGGrunddatenProjectId");
        layoutControlGroupMIGSync.Text = ProLocalization.resMan.GetString("Synchronizations");
        // Labels the cycle start date editor and the combined Suchkreise-and-Kandidaten export
        // path in the synchronization group.
        layoutControlItemMIGCycleStart.Text = ProLocalization.resMan.GetString("MIGCycleStart");
        layoutControlItemMIGExportPathSuchkreiseAndKandidaten.Text = ProLocalization.resMan.GetString("MIGExportPath");

        // SearchBot
        layoutControlGroupSearchBot.Text = ProLocalization.resMan.GetString("ProtocolSearch");
        simpleButtonRunNormalization.Text = ProLocalization.resMan.GetString("RescanData");
        layoutControlItemPrimarySearchLanguage.Text = ProLocalization.resMan.GetString("PrimarySearchLanguage");
    }

    /// <summary>
    /// Gives keyboard focus to the first General setting; Control.Focus returns false and does
    /// nothing if the control cannot take focus, for example while it is hidden or disabled.
    /// </summary>
    public void SetFocus()
    {
        checkButtonUsageSummaryUponLoginFailed.Focus();
    }

    /// <summary>
    /// Each of the four buttons is passed to the shared PremiumLiteUi instance with a licence right
    /// and FunctionMode.General. The absence drop-down and the mandatory chapter button use
    /// MainApplication; the attachment store and report store buttons use FunctionSetting. It runs
    /// after FillControls and SetVisibility, so this preparation is applied to buttons that are
    /// already filled.
    /// </summary>
    private void InitializeLicence()
    {
        PremiumLiteUi.Instance.PrepareSimpleButton(dropDownButtonNotifyAtAbsence, LicenceRights.MainApplication, FunctionMode.General);
        PremiumLiteUi.Instance.PrepareSimpleButton(checkButtonStoreAttachments, LicenceRights.FunctionSetting, FunctionMode.General);
        PremiumLiteUi.Instance.PrepareSimpleButton(dropDownButtonReportStoreSetting, LicenceRights.FunctionSetting, FunctionMode.General);
        PremiumLiteUi.Instance.PrepareSimpleButton(checkButtonMandatoryChapterLong, LicenceRights.MainApplication, FunctionMode.General);
    }
    private void SetRights()
    {
    }
}
