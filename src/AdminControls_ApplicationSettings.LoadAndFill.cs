/*
 * Reads the application's stored settings into private fields, creates any that are missing or
 * unparsable, then copies those fields into the DevExpress editors of the admin settings control
 * and writes user changes back. LoadData runs inside one Entities context. Each lookup matches on
 * category, group and name, falls back to a default, and saves that default through
 * XControllerSave so the row exists on the next load. FillControls must follow LoadData, because
 * it only copies the cached fields into controls, and it raises _updating so change handlers skip
 * saving meanwhile. Each SaveSetting_ method opens its own context, asks for confirmation where
 * needed, and updates its cached field only after a successful save.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using Gartetix.Extensions;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Message;
using Gartetix.GartetixX.Tools;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Gartetix.GartetixX.AdminTools
{
    public partial class AdminControls_ApplicationSettings : XtraUserControl
    {
        /// <summary>
        /// Fills the cached setting fields in a fixed order and leaves the database with a row for
        /// each setting it checks. A setting counts as missing when its row is absent or its Value
        /// does not parse. In both cases, whatever value the field then holds is written back as
        /// the new stored default.
        /// </summary>
        public void LoadData()
        {
            // One context serves every lookup and default save below. It is also handed to
            // GetFullTextIndexLanguageInfo and LoadAndApplyMIGSettings before it is disposed.
            using (Entities context = CurrentState.GetDefaultEntities())
            {
                // Admin Controls
                _absenceNotifiyMinutes = 0;
                // The field was reset to 0 just above, so when this row is absent TryParse never
                // runs and 0 is the value saved.
                Setting absSetting = context.Settings.FirstOrDefault(s => s.SettingCategory == "Users"
                                                                       && s.SettingGroup == "Workflow"
                                                                       && s.SettingName == "AbsenceNotification");
                // When the row exists but its Value does not parse as int, for example "abc",
                // TryParse sets the field to 0 and 0 is saved. A value such as "30" leaves the
                // field at 30 and nothing is written.
                if (absSetting == null || (absSetting != null && !int.TryParse(absSetting.Value, out _absenceNotifiyMinutes)))
                {
                    // create new setting
                    XControllerSave.SaveSetting_AbsenceNotification(RightsManager.UserEnvironment, _absenceNotifiyMinutes, context);
                }
                Setting aLicenceUsageMessageSetting = context.Settings.FirstOrDefault(s => s.SettingCategory == "Users"
                                                                                 && s.SettingGroup == "Workflow"
                                                                                 && s.SettingName == "LicenceUsageMessageUponFailedLogin");
                // Unlike the minutes field, _licenceUsageMessage is not reset first. With no row,
                // the field keeps whatever it held before this call and that value is saved. With
                // an unparsable row, bool.TryParse sets it to false first.
                if (aLicenceUsageMessageSetting == null || (aLicenceUsageMessageSetting != null && !bool.TryParse(aLicenceUsageMessageSetting.Value, out _licenceUsageMessage)))
                {
                    // create new setting
                    XControllerSave.SaveSetting_LicenceUsageMessageUponFailedLogin(RightsManager.UserEnvironment, _licenceUsageMessage, context);
                }

                // DB Storage
                Setting aStoreSetting = context.Settings.FirstOrDefault(s => s.SettingCategory == "Database"
                                                                                 && s.SettingGroup == "Storing"
                                                                                 && s.SettingName == "SaveAttachmentInDB");
                // bool.TryParse accepts "True" or "False" in any letter case, so a stored "true"
                // is read without triggering a save.
                if (aStoreSetting == null || (aStoreSetting != null && !bool.TryParse(aStoreSetting.Value, out _attachmentsSettingValue)))
                {
                    // create new setting
                    XControllerSave.SaveSetting_StoreAllAttachmentsAutomatically(RightsManager.UserEnvironment, _attachmentsSettingValue, context);
                }

                Setting aMaxSizeSetting = context.Settings.FirstOrDefault(s => s.SettingCategory == "Database"
                                                                                   && s.SettingGroup == "Storing"
                                                                                   && s.SettingName == "MaxAttachmentSize");
                // Same pattern for the size limit: an absent row saves the field's current value,
                // and an unparsable one saves 0.
                if (aMaxSizeSetting == null || (aMaxSizeSetting != null && !int.TryParse(aMaxSizeSetting.Value, out _currentMaxAttachmentSize)))
                {
                    // create new setting
                    XControllerSave.SaveSetting_MaxAttachmentSize(RightsManager.UserEnvironment, _currentMaxAttachmentSize, context);
                }

                Setting aQualitySetting = context.Settings.FirstOrDefault(s => s.SettingCategory == "Database"
                                                                                   && s.SettingGroup == "Storing"
                                                                                   && s.SettingName == "ImageQuality");
                // Enum.TryParse accepts a member name or a numeric string. On failure the field
                // becomes the enum's zero value, which is then saved and later shown by
                // SetImageQualityButton.
                if (aQualitySetting == null || (aQualitySetting != null && !Enum.TryParse(aQualitySetting.Value, out _imageQualitySettingValue)))
                {
                    // create new setting
                    XControllerSave.SaveSetting_ImageQuality(RightsManager.UserEnvironment, _imageQualitySettingValue, context);
                }


                // Protocol Storage
                bool aIsMissingPrintStoreSetting = true; // default
                // Print storage reads the current StorePrintsSetting entry first and only consults
                // the legacy boolean SaveReportPdfInDB entry when that one is absent or
                // unparsable.
                Setting aPrintStoreSetting = context.Settings.FirstOrDefault(s => s.SettingCategory == "Database"
                                                                                 && s.SettingGroup == "Storing"
                                                                                 && s.SettingName == "StorePrintsSetting");
                // When the new-style entry parses, the flag becomes false and no save happens
                // below.
                if (aPrintStoreSetting != null && Enum.TryParse(aPrintStoreSetting.Value, out _printStoreSetting))
                {
                    // OK neue Einstellung vorhanden
                    aIsMissingPrintStoreSetting = false;
                }
                else
                {
                    // Wir prüfen auf alte Einstellung
                    aPrintStoreSetting = context.Settings.FirstOrDefault(s => s.SettingCategory == "Database"
                                                                                 && s.SettingGroup == "Storing"
                                                                                 && s.SettingName == "SaveReportPdfInDB");
                    // Legacy fallback: a parsable SaveReportPdfInDB row maps "True" to StorePdf
                    // and "False" to None. If no legacy row parses either, _printStoreSetting
                    // keeps its previous value, or the zero value that a failed Enum.TryParse
                    // above assigned.
                    if (aPrintStoreSetting != null && bool.TryParse(aPrintStoreSetting.Value, out bool rCreatePdfSet))
                    {
                        _printStoreSetting = rCreatePdfSet ? PrintStoreSetting.StorePdf : PrintStoreSetting.None;
                        // The flag stays true after a successful translation, so the converted
                        // value is written as a new StorePrintsSetting row below and later loads
                        // take the first branch.
                        aIsMissingPrintStoreSetting = true;
                    }
                }
                // True means the new-style print-store entry is missing or unparsable and must
                // be created now.
                if (aIsMissingPrintStoreSetting)
                {
                    // create new setting
                    XControllerSave.SaveSetting_StorePrints(RightsManager.UserEnvironment, _printStoreSetting, context);
                }


                // Application Settings - Admin
                Setting aRemoteModeSetting = context.Settings.FirstOrDefault(s => s.SettingCategory == "Application"
                                                                            && s.SettingGroup == "General"
                                                                            && s.SettingName == "RemoteCompatibilityMode");
                // Here the default is not the parsed field. null is handed to the save call, and
                // the cached field is then set from RightsManager.IsHostingUser. So a missing or
                // unparsable row makes the check button show on for hosting users and off
                // otherwise.
                if (aRemoteModeSetting == null || (aRemoteModeSetting != null && !bool.TryParse(aRemoteModeSetting.Value, out _remoteCompatiblitySettingValue)))
                {
                    // create new setting
                    XControllerSave.SaveSetting_RemoteCompatibilityMode(RightsManager.UserEnvironment, null, context);
                    // and take this setting into local cache as well to make life easier
                    _remoteCompatiblitySettingValue = RightsManager.IsHostingUser;
                }

                // Unlike the other lookups here, this one reads the Protocolling category, Report
                // group.
                Setting aMandatoryChapterLongSetting = context.Settings.FirstOrDefault(s => s.SettingCategory == "Protocolling"
                                                                            && s.SettingGroup == "Report"
                                                                            && s.SettingName == "MandatoryChapterLong");
                // Same shape as the remote mode setting: null is passed to the save, and false is
                // then put into the cache.
                if (aMandatoryChapterLongSetting == null || (aMandatoryChapterLongSetting != null && !bool.TryParse(aMandatoryChapterLongSetting.Value, out _mandatoryChapterLong)))
                {
                    // create new setting
                    XControllerSave.SaveSetting_MandatoryChapterLong(RightsManager.UserEnvironment, null, context);
                    // and take this setting into local cache as well to make life easier
                    _mandatoryChapterLong = false;
                }

                Setting aUserDirectXSetting = context.Settings.FirstOrDefault(s => s.SettingCategory == "Application"
                                                                            && s.SettingGroup == "General"
                                                                            && s.SettingName == "UseDirectXDrawing");
                // The default written for a missing row is the inverse of IsHostingUser, but
                // _useDirectXDrawing is not set to it. The field keeps its prior value when the
                // row is absent, or becomes false when the row does not parse.
                if (aUserDirectXSetting == null || (aUserDirectXSetting != null && !bool.TryParse(aUserDirectXSetting.Value, out _useDirectXDrawing)))
                {
                    // create new setting
                    XControllerSave.SaveSetting_UseDirectXDrawing(RightsManager.UserEnvironment, !RightsManager.UserEnvironment.IsHostingUser, context);
                }

                // The border colour and the suffix below are only read, never created: an absent
                // row just leaves the field null.
                Setting aBorderColorSetting = context.Settings.FirstOrDefault(s => s.SettingCategory == "Application"
                                                                            && s.SettingGroup == "General"
                                                                            && s.SettingName == "AppCustomBorderColor");
                // Default if there is no setting
                _customBorderColor = null;
                // A blank or whitespace-only value leaves the colour null, so the picker shows no
                // custom colour.
                if (aBorderColorSetting != null && !string.IsNullOrWhiteSpace(aBorderColorSetting.Value))
                {
                    // Value is expected as four comma-separated parts in alpha, red, green, blue
                    // order. "255,0,120,215" gives an opaque colour with red 0, green 120 and blue
                    // 215, while "0,120,215" has three parts and leaves the colour null.
                    string[] argbRgb = aBorderColorSetting.Value.Split(',');
                    if (argbRgb.Length == 4)
                    {
                        // Each part goes through ToInt32Def with 0 as its argument. Color.FromArgb
                        // requires every component to lie within 0 to 255 and throws
                        // ArgumentException otherwise.
                        _customBorderColor = System.Drawing.Color.FromArgb(
                            argbRgb[0].ToInt32Def(0),
                            argbRgb[1].ToInt32Def(0),
                            argbRgb[2].ToInt32Def(0),
                            argbRgb[3].ToInt32Def(0));
                    }
                    else
                        _customBorderColor = null;
                }
                Setting aAppSuffixSetting = context.Settings.FirstOrDefault(s => s.SettingCategory == "Application"
                                                                            && s.SettingGroup == "General"
                                                                            && s.SettingName == "AppSuffix");
                // Default if there is no setting
                _customAppSuffix = null;
                // A whitespace-only suffix is treated like a missing row. Any other value is
                // cached exactly as stored, including leading or trailing spaces.
                if (aAppSuffixSetting != null && !string.IsNullOrWhiteSpace(aAppSuffixSetting.Value))
                {
                    _customAppSuffix = aAppSuffixSetting.Value;
                }

                // set bool for database type
                _databaseIsMsSql = context.Database.Connection.GetType() == typeof(SqlConnection);

                // The exact type comparison means only a plain SqlConnection enables the full-text
                // language lookup. For any other connection type, _primarySearchLanguage is left
                // untouched and FillControls hides its editor.
                if(_databaseIsMsSql)
                    _primarySearchLanguage = GetFullTextIndexLanguageInfo(context);

                // Runs last, still inside the same context. It also sets the visibility of the MIG
                // controls, so LoadData changes controls as well as fields.
                LoadAndApplyMIGSettings(context);
            }
        }


        /// <summary>
        /// A failed query is logged and swallowed, so the caller always gets a language, with
        /// German as the fallback.
        /// </summary>
        private PrintLanguage GetFullTextIndexLanguageInfo(Entities aContext)
        {
            // Filled only by a successful read; stays empty when the query fails or finds nothing,
            // which leads to the German fallback below.
            List<FullTextIndexInfo> rIndexInfos = new List<FullTextIndexInfo>();

            var connection = aContext.Database.Connection;

            try
            {
                // The context's own connection is opened and closed by hand here. The finally
                // block closes it even when Open or the query throws.
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    // Lists every full-text indexed column of the object named
                    // NormalizedReportItems, together with the language each column is indexed in.
                    // Because of the inner joins, a database without that index returns no rows.
                    var sql = @"
                        SELECT 
                            i.object_id AS ObjectId, 
                            ic.column_id AS ColumnId, 
                            ic.language_id AS LanguageId
                        FROM 
                            sys.fulltext_indexes i
                        INNER JOIN 
                            sys.fulltext_index_columns ic ON i.object_id = ic.object_id
                        INNER JOIN 
                            sys.objects o ON i.object_id = o.object_id
                        WHERE 
                            o.name = 'NormalizedReportItems'";

                    command.CommandText = sql;

                    using (var reader = command.ExecuteReader())
                    {
                        // GetInt32 relies on object_id, column_id and language_id being int
                        // columns in these SQL Server catalog views.
                        while (reader.Read())
                        {
                            var indexInfo = new FullTextIndexInfo
                            {
                                ObjectId = reader.GetInt32(reader.GetOrdinal("ObjectId")),
                                ColumnId = reader.GetInt32(reader.GetOrdinal("ColumnId")),
                                LanguageId = reader.GetInt32(reader.GetOrdinal("LanguageId"))
                            };

                            rIndexInfos.Add(indexInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Ignore because set to Default Language
                RightsManager.UserEnvironment.Log(ErrorLogLevel.Error, this, "Could not read set Fulltext Index language, set to default Language German.", ex);
            }
            finally
            {
                // Runs after the reader and command are disposed, whether or not the read
                // succeeded, so the shared context connection is left closed.
                connection.Close();
            }

            PrintLanguage rSearchLanguage = PrintLanguage.German;

            if (rIndexInfos.Any())
            {
                // Only the first row's language decides the result, even when columns are indexed
                // in different languages. 1033 maps to English, 1040 to Italian and 1036 to
                // French. Any other identifier falls to German.
                switch (rIndexInfos.First().LanguageId)
                {
                    case 1033:
                        rSearchLanguage = PrintLanguage.English;
                        break;
                    case 1040:
                        rSearchLanguage = PrintLanguage.Italian;
                        break;
                    case 1036:
                        rSearchLanguage = PrintLanguage.French;
                        break;
                    default:
                        rSearchLanguage = PrintLanguage.German;
                        break;
                }
            }
            else
                rSearchLanguage = PrintLanguage.German;

            // German is returned for an empty result as well as for an unmapped identifier.
            return rSearchLanguage;
        }

        /// <summary>
        /// Shows and fills the MIG editors only when XControllerDataLoad.LoadMigSettings returns
        /// true. Otherwise the bar item and both layout groups are hidden and every out value is
        /// ignored.
        /// </summary>
        private void LoadAndApplyMIGSettings(Entities aContext)
        {
            _migSettingsEnabled = false;
            if (XControllerDataLoad.LoadMigSettings(RightsManager.UserEnvironment, aContext,
                    out Tuple<string, string> migSetting_KontaktePath,
                    out Tuple<string, string> migSetting_SuchkreisePath,
                    out Tuple<string, string> migSetting_GrunddatenPath,
                    out int migSetting_KandidatProjId,
                    out int migSetting_SuchkreisProjId,
                    out int migSetting_GrunddatenProjId,
                    out DateTime migSetting_CycleStart,
                    out Tuple<string, string, string> migSetting_ExportPath)
                )
            {
                // This flag drives the Enabled state of all three MIG layout groups at the end of
                // the method.
                _migSettingsEnabled = true;

                // Toggle Buttons
                barCheckItemMIGSettings.Visibility = BarItemVisibility.Always;

                // Add LayoutControlGroups
                layoutControlGroupMIGExternalDbSettings.Visibility = LayoutVisibility.Always;
                layoutControlGroupMIGDefaultProjects.Visibility = LayoutVisibility.Always;

                // Fill Projects
                buttonEditMIGKontaktePath.EditValue = migSetting_KontaktePath.Item1;
                // In each path tuple, Item1 feeds the path button editor and Item2 the table-name
                // text editor.
                textEditMIGKontakteTableName.EditValue = migSetting_KontaktePath.Item2;
                buttonEditMIGSuchkreisePath.EditValue = migSetting_SuchkreisePath.Item1;
                textEditMIGSuchkreiseTableName.EditValue = migSetting_SuchkreisePath.Item2;
                buttonEditMIGGrunddatenPath.EditValue = migSetting_GrunddatenPath.Item1;
                textEditMIGGrunddatenTableName.EditValue = migSetting_GrunddatenPath.Item2;

                // The project ids are assigned as boxed ints, so these text editors hold numbers
                // rather than strings.
                textEditMIGKandidatProjectId.EditValue = migSetting_KandidatProjId;
                textEditMIGSuchkreisProjectId.EditValue = migSetting_SuchkreisProjId;
                textEditMIGGrunddatenProjectId.EditValue = migSetting_GrunddatenProjId;

                dateEditMIGCylceStart.EditValue = migSetting_CycleStart;

                // The three export paths come from one tuple, Item1 to Item3 in order, each going
                // to its own button editor.
                buttonEditMIGExportPathSuchkreiseAndKandidaten.EditValue = migSetting_ExportPath.Item1;
                buttonEditMIGExportPathOnlyKandidaten.EditValue = migSetting_ExportPath.Item2;
                buttonEditMIGDefaultPathSpecialReport.EditValue = migSetting_ExportPath.Item3;

            }
            else
            {
                // Toggle Buttons
                barCheckItemMIGSettings.Visibility = BarItemVisibility.Never;

                // Add LayoutControlGroups
                layoutControlGroupMIGExternalDbSettings.Visibility = LayoutVisibility.Never;
                layoutControlGroupMIGDefaultProjects.Visibility = LayoutVisibility.Never;
            }

            // The ribbon group is hidden whatever the load result. ToggleRibbonBarGroups is the
            // only method here that makes it visible again.
            ribbonPageGroupMIGSettings.Visible = false;

            // LayoutGroups
            layoutControlGroupMIGSettingsTab.Enabled = _migSettingsEnabled;
            layoutControlGroupMIGExternalDbSettings.Enabled = _migSettingsEnabled;
            layoutControlGroupMIGDefaultProjects.Enabled = _migSettingsEnabled;
        }

        /// <summary>
        /// Copies the cached fields into the editors and must run after LoadData. _updating stays
        /// true for the whole method, so SaveSetting_MaxAttachmentSize and SaveSetting_ImageQuality
        /// return without saving while values are assigned.
        /// </summary>
        private void FillControls()
        {
            _updating = true;

            // Absence Notification
            checkButtonUsageSummaryUponLoginFailed.Checked = _licenceUsageMessage;
            // The absence, store and image quality states are shown as button captions built by
            // the Set...Button helpers, not as editor values.
            SetAbsenceNotifyButton();

            // Reports & Store
            SetStoreSettingButton();
            checkButtonStoreAttachments.Checked = _attachmentsSettingValue;
            spinEditMaxAttachmentSize.EditValue = _currentMaxAttachmentSize;
            SetImageQualityButton();

            // Admin Control
            checkButtonRemoteCompatibility.Checked = _remoteCompatiblitySettingValue;
            checkButtonMandatoryChapterLong.Checked = _mandatoryChapterLong;
            checkButtonUseDirectXDrawing.Checked = _useDirectXDrawing;

            // Border Color
            colorPickEditAppBorderColor.EditValue = _customBorderColor;
            // App Suffix
            textEditAppSuffix.EditValue = _customAppSuffix;

            // For hosting users, the DirectX check button still shows the cached value but cannot
            // be changed.
            if (RightsManager.UserEnvironment.IsHostingUser)
            {
                checkButtonUseDirectXDrawing.Enabled = false;
            }

            // Primary Search language
            if (_databaseIsMsSql)
            {
                // Load only German, English, French
                IEnumerable<enumRecord> printLanguages = EnumHelper.getEnumValues(typeof(PrintLanguage))
                    .Where(e => (PrintLanguage)e.KeyValue == PrintLanguage.German
                             || (PrintLanguage)e.KeyValue == PrintLanguage.English
                             || (PrintLanguage)e.KeyValue == PrintLanguage.French);
                // The lookup offers only the entries that pass the German, English and French
                // filter. The same filtered sequence sets the drop-down height, so every entry is
                // shown without scrolling.
                lookUpEditPrimarySearchLanguage.Properties.DataSource = printLanguages;
                lookUpEditPrimarySearchLanguage.Properties.DropDownRows = printLanguages.Count();
                lookUpEditPrimarySearchLanguage.EditValue = _primarySearchLanguage;
            }
            else
                layoutControlItemPrimarySearchLanguage.Visibility = LayoutVisibility.Never;

            _updating = false;
        }

        /// <summary>
        /// Shows the print store setting and its separator only when CurrentState.DataStoreType is
        /// Database. Both file system store types, and any other value, keep the initial Never.
        /// </summary>
        private void SetVisibility()
        {
            LayoutVisibility aPrintStoreSettingVisiblity = LayoutVisibility.Never;
            switch (CurrentState.DataStoreType)
            {
                case DataStoreType.Database:
                    aPrintStoreSettingVisiblity = LayoutVisibility.Always;
                    break;
                case DataStoreType.FileSystem:
                    break;
                case DataStoreType.FileSystemAndDatabase:
                    break;
            }

            layoutControlItemReportStoreSetting.Visibility = aPrintStoreSettingVisiblity;
            simpleSeparatorDBStorageSettingSecond.Visibility = aPrintStoreSettingVisiblity;
            // Hides the search bot group for every database type other than Local. This method
            // never sets that group back to Always.
            if(RightsManager.DatabaseType != DatabaseType.Local)
            {
                layoutControlGroupSearchBot.Visibility = LayoutVisibility.Never;

            }
        }

        /// <summary>
        /// Returns true without touching the database, because each setting is written by its own
        /// SaveSetting_ method.
        /// </summary>
        private bool SaveData()
        {
            // Nothing else to save, since we update everything immediately on-change
            return true;
        }

        /// <summary>
        /// Maps the cached minutes to a caption. 0, 15, 30 and 60 have their own resources, and any
        /// other count, such as 45, gets the generic NotifyUserAtAbsence caption. The first lookup
        /// is always replaced by the switch.
        /// </summary>
        private void SetAbsenceNotifyButton()
        {
            string aLabel = ProLocalization.resMan.GetString("NotifyUserAtAbsence");
            switch (_absenceNotifiyMinutes)
            {
                case 0:
                    aLabel = ProLocalization.resMan.GetString(@"NotifyUserAtAbsence_Never");
                    break;
                case 15:
                    aLabel = ProLocalization.resMan.GetString(@"NotifyUserAtAbsence_15");
                    break;
                case 30:
                    aLabel = ProLocalization.resMan.GetString(@"NotifyUserAtAbsence_30");
                    break;
                case 60:
                    aLabel = ProLocalization.resMan.GetString(@"NotifyUserAtAbsence_60");
                    break;
                default:
                    aLabel = ProLocalization.resMan.GetString(@"NotifyUserAtAbsence");
                    break;
            }
            dropDownButtonNotifyAtAbsence.Text = aLabel;
        }

        /// <summary>
        /// Builds the caption as the PrintStoreSettings text, a colon and a label. None and any
        /// value outside the named cases keep the None label; StorePdf uses StoreWithPdf and
        /// DoNotStorePdf uses OnlyAllowToDatabase.
        /// </summary>
        private void SetStoreSettingButton()
        {
            string aLabel = ProLocalization.resMan.GetString("None");
            switch (_printStoreSetting)
            {
                case PrintStoreSetting.None:
                    break;
                case PrintStoreSetting.StorePdf:
                    aLabel = ProLocalization.resMan.GetString("StoreWithPdf");
                    break;
                case PrintStoreSetting.DoNotStorePdf:
                    aLabel = ProLocalization.resMan.GetString("OnlyAllowToDatabase");
                    break;
                default:
                    break;
            }
            dropDownButtonReportStoreSetting.Text = string.Format(@"{0}: {1}", ProLocalization.resMan.GetString("PrintStoreSettings"), aLabel);
        }

        /// <summary>
        /// Appends ": " and the quality name to the ImageQuality caption for the four known levels.
        /// An undefined value, which Enum.TryParse can produce from a numeric string, shows the
        /// bare caption.
        /// </summary>
        private void SetImageQualityButton()
        {
            string aLabel = ProLocalization.resMan.GetString("ImageQuality");
            string aSetting = string.Empty;
            switch (_imageQualitySettingValue)
            {
                case ImageQualitySetting.Min:
                    aSetting += string.Format(@": {0}", ProLocalization.resMan.GetString("ImageQuality_Min"));
                    break;
                case ImageQualitySetting.Low:
                    aSetting += string.Format(@": {0}", ProLocalization.resMan.GetString("ImageQuality_Low"));
                    break;
                case ImageQualitySetting.Medium:
                    aSetting += string.Format(@": {0}", ProLocalization.resMan.GetString("ImageQuality_Medium"));
                    break;
                case ImageQualitySetting.High:
                    aSetting += string.Format(@": {0}", ProLocalization.resMan.GetString("ImageQuality_High"));
                    break;
                default:
                    aSetting = string.Empty;
                    break;
            }
            aLabel = string.Format("{0}{1}", aLabel, aSetting);
            dropDownButtonImageQuality.Text = aLabel;
        }


        /// <summary>
        /// The only method here that can show the MIG ribbon group, which LoadAndApplyMIGSettings
        /// hides on every load.
        /// </summary>
        private void ToggleRibbonBarGroups(bool aMigGroupVisible)
        {
            ribbonPageGroupMIGSettings.Visible = aMigGroupVisible;
        }

        /// <summary>
        /// The confirmation text depends on the requested value. Any positive count is formatted
        /// into the activation notice, for example 15 minutes; 0 or a negative count gives the
        /// deactivation notice.
        /// </summary>
        private void SaveSetting_AbsenceNotification(int aValueInMinutes)
        {
            string aMessage = string.Empty;
            if (aValueInMinutes > 0)
            {
                aMessage = string.Format(ProLocalization.resMan.GetString(@"Notice_ActivateAbsenceNotificationInMinutes"), aValueInMinutes);

            }
            else
            {
                aMessage = ProLocalization.resMan.GetString(@"Notice_DeactivateAbsenceNotification");
            }

            DialogResult rOperationDecision = MessageDialog.Show(aMessage, ProLocalization.resMan.GetString("AbsenceNotification"), MessageBoxButtons.YesNo, MessageDialogIcon.Question);

            // Starts true so that a No answer is not reported as a save failure; the final check
            // also requires Yes.
            bool rResult = true;

            if (rOperationDecision == DialogResult.Yes)
            {
                using (Entities context = CurrentState.GetDefaultEntities())
                {
                    rResult = XControllerSave.SaveSetting_AbsenceNotification(RightsManager.UserEnvironment, aValueInMinutes, context);

                    if (!rResult)
                        MessageDialog.Show(ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), ProLocalization.resMan.GetString("AbsenceNotification"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                }
            }

            // if operation against database was okay
            if (rResult && rOperationDecision == DialogResult.Yes)
            {

                // The field and caption change only after a confirmed, successful save. On No or
                // on failure, the button keeps its previous caption.
                _absenceNotifiyMinutes = aValueInMinutes;
                SetAbsenceNotifyButton();
            }
        }
        
        /// <summary>
        /// Flips the stored flag. The notice is chosen from the current state, and the negated
        /// value is what gets saved.
        /// </summary>
        private void SaveSetting_ToggleLicenceUsageMessage()
        {
            string aMessage = string.Empty;
            if (_licenceUsageMessage)
            {
                aMessage = ProLocalization.resMan.GetString(@"Notice_DeactivateLicenceUsageMessage");
            }
            else
            {
                aMessage = ProLocalization.resMan.GetString(@"Notice_ActivateLicenceUsageMessage");
            }

            DialogResult rOperationDecision = MessageDialog.Show(aMessage, ProLocalization.resMan.GetString("LicenceUsageUponFailedLogin"), MessageBoxButtons.YesNo, MessageDialogIcon.Question);

            bool rResult = true;

            if (rOperationDecision == DialogResult.Yes)
            {
                using (Entities context = CurrentState.GetDefaultEntities())
                {
                    rResult = XControllerSave.SaveSetting_LicenceUsageMessageUponFailedLogin(RightsManager.UserEnvironment, !_licenceUsageMessage, context);

                    if (!rResult)
                        MessageDialog.Show(ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), ProLocalization.resMan.GetString("LicenceUsageUponFailedLogin"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                }
            }

            // if operation against database was okay
            if (rResult && rOperationDecision == DialogResult.Yes)
            {
                // The cache flips only when the user said Yes and the save succeeded.
                _licenceUsageMessage = !_licenceUsageMessage;
            }

            // The check button is reset from the field on every path, with _updating raised as in
            // FillControls. So a declined or failed toggle puts the button back to its old state.
            _updating = true;
            checkButtonUsageSummaryUponLoginFailed.Checked = _licenceUsageMessage;
            _updating = false;
        }

        /// <summary>
        /// Does nothing while _updating is true, which covers assignments made by FillControls and
        /// by the revert below.
        /// </summary>
        private void SaveSetting_MaxAttachmentSize(int aValue)
        {
            // update/modify existing setting
            // if not skipped
            if (!_updating)
            {

                bool rAllOk = true;

                // Database actually also saved here, if we failed to save nullify previous in-memory value, otherwise update in-memory
                using (Entities context = CurrentState.GetDefaultEntities())
                {
                    // The value is saved before the cache is touched, so the cache always holds
                    // the last value known to be stored.
                    rAllOk = XControllerSave.SaveSetting_MaxAttachmentSize(RightsManager.UserEnvironment, aValue, context);

                    if (!rAllOk)
                        MessageDialog.Show(ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), ProLocalization.resMan.GetString("MaxAttachmentSize"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                }

                // if NOT ok, revert display to uptodate in-memory setting
                if (!rAllOk)
                {
                    // disable value changed handler
                    _updating = true;
                    // The revert happens with _updating raised, so if this assignment reaches this
                    // method again it returns at once.
                    spinEditMaxAttachmentSize.EditValue = _currentMaxAttachmentSize;
                    // enable value changed handler
                    _updating = false;

                    // and return
                    return;

                }
                else
                    // if ok take value as it is, already saved to db
                    _currentMaxAttachmentSize = aValue;
            }
        }

        /// <summary>
        /// Does nothing while _updating is true. Raising the quality needs a Yes from the user,
        /// while lowering it or keeping it saves without asking. A successful save is followed by
        /// an information notice and a cache update.
        /// </summary>
        private void SaveSetting_ImageQuality(ImageQualitySetting aValue)
        {
            // update/modify existing setting
            // if not skipped
            if (!_updating)
            {
                bool rAllOk = true;

                // Query User for confirmation that he wants to raise the quality for already existings prints - because retrieving (in apps) old pdf will not retrieve an updated version of the quality
                // valueset index: lower quality ==> lower index
                // if indexDb < indexValue then a higher quality was selected and we need a messagebox
                DialogResult rOperationDecision = DialogResult.Yes; // Default yes for all directions of changing the setting
                // Comparison is on the underlying enum values. Under the ordering described above,
                // Medium to High asks for confirmation and High to Medium does not.
                if (_imageQualitySettingValue < aValue)
                {
                    rOperationDecision = MessageDialog.Show(ProLocalization.resMan.GetString("Quest_RaiseImageQuality"), ProLocalization.resMan.GetString("ImageQuality"), MessageBoxButtons.YesNo, MessageDialogIcon.Question);
                }
                // else if a lower quality was selected - no need for a question, this will (naturally) not affect existing images/pdf's adversely (see Bug #1071)

                if (rOperationDecision == DialogResult.Yes)
                {
                    // Database actually also saved here, if we failed to save nullify previous in-memory value, otherwise update in-memory
                    using (Entities context = CurrentState.GetDefaultEntities())
                    {
                        // Runs only after a Yes, whether given by the user or by the default for
                        // lowering or keeping the level.
                        rAllOk = XControllerSave.SaveSetting_ImageQuality(RightsManager.UserEnvironment, aValue, context);

                        if (!rAllOk)
                        {
                            MessageDialog.Show(ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), ProLocalization.resMan.GetString("ImageQuality"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                        }
                        else
                        {
                            // ok
                            MessageDialog.Show(ProLocalization.resMan.GetString("Notice_ChangingImageQuality"), ProLocalization.resMan.GetString("ImageQuality"), MessageBoxButtons.OK, MessageDialogIcon.Information);
                        }

                    }

                    // if ok take value as it is, already saved to db
                    if (rAllOk)
                        _imageQualitySettingValue = aValue;

                }

                // Always refreshes the caption from the cache, so a declined or failed change
                // shows the old level again.
                SetImageQualityButton();
            }
        }




    }
}
