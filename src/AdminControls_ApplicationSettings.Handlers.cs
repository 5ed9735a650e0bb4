/*
 * Handles the events of an admin settings control and stores clipboard settings. Ribbon check
 * items switch the selected tab page of the settings layout and call ToggleRibbonBarGroups.
 * Buttons, drop-down items and editors pass fixed values or the editor's current value to the
 * matching SaveSetting_ method. The shared _updating flag marks changes made by code rather than
 * by the user, and the handlers that check it skip saving or prompting while it is set. Dispose
 * calls SaveData before releasing the components, so pending values are written when the control
 * is torn down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;

using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Crypto;
using Gartetix.GartetixX.Message;

namespace Gartetix.GartetixX.AdminTools
{
    public partial class AdminControls_ApplicationSettings : DevExpress.XtraEditors.XtraUserControl
    {
        #region --> CLIPBOARD SETTINGS
        /// <summary>
        /// Writes three hidden admin settings in category Database and group Storing, each through
        /// AddOrUpdateSetting with the same Entities context. The flag is stored as its ToString
        /// text, for example "True". The two strings are stored only as StringCipher.Encrypt
        /// output, with the cipher class's full type name passed as the second argument.
        /// </summary>
        private void AddClipboardSettings(bool aUseWebClipboard, string aWebClipBoardBaseUrl, string aWebClipBoardConnectionString)
        {
            // One context serves all three writes and is disposed when the using block ends.
            using (Entities entities = CurrentState.GetDefaultEntities(false))
            {
                SettingsManager.AddOrUpdateSetting(new Setting
                {
                    SettingName = "ClipboardUseWebCopyOption",
                    SettingType = SettingType.Bool,
                    SettingCategory = "Database",
                    SettingGroup = "Storing",
                    isVisible = false,
                    AdminSetting = true,
                    CreationDate = System.DateTime.Now,
                    Value = aUseWebClipboard.ToString()

                }, entities);

                // Unlike the flag above, the base URL is stored encrypted, so anything reading
                // this setting gets cipher text, not the URL.
                SettingsManager.AddOrUpdateSetting(new Setting
                {
                    SettingName = "ClipboardViaWebServerBaseUrl",
                    SettingType = SettingType.String,
                    SettingCategory = "Database",
                    SettingGroup = "Storing",
                    isVisible = false,
                    AdminSetting = true,
                    CreationDate = System.DateTime.Now,
                    Value = StringCipher.Encrypt(aWebClipBoardBaseUrl, typeof(StringCipher).FullName)

                }, entities);

                // The value written under this setting name is the connection string parameter,
                // encrypted the same way as the URL.
                SettingsManager.AddOrUpdateSetting(new Setting
                {
                    SettingName = "ClipboardViaWebServerDataBasePath",
                    SettingType = SettingType.String,
                    SettingCategory = "Database",
                    SettingGroup = "Storing",
                    isVisible = false,
                    AdminSetting = true,
                    CreationDate = System.DateTime.Now,
                    Value = StringCipher.Encrypt(aWebClipBoardConnectionString, typeof(StringCipher).FullName)

                }, entities);

            }
        }
        #endregion

        #region --> GLOBAL UI

        /// <summary>
        /// When this control's ribbon is merged into an owner ribbon, its status bar is merged into
        /// the owner's status bar so its items stay visible there.
        /// </summary>
        private void ribbonControl_Merge(object sender, RibbonMergeEventArgs e)
        {
            this.ribbonControl.StatusBar.MergeStatusBar(e.MergeOwner.StatusBar);
        }

        private void barCheckItemGeneralGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            // no action here - see event check changed!
        }

        /// <summary>
        /// The General item reacts here, while the Protocolling and MIG items react in ItemClick.
        /// Only the checked state switches the tab, and unchecking does nothing.
        /// </summary>
        private void barCheckItemGeneralGroup_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (this.barCheckItemGeneralGroup.Checked)
            {
                this.tabbedControlGroupSettings.SelectedTabPage = this.layoutControlGroupGeneralSettings;
                // false is passed for the General and Protocolling tabs. Only the MIG tab passes
                // true.
                this.ToggleRibbonBarGroups(false);
            }
        }

        private void barCheckItemProtocollingGroup_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Checked is tested so that a click which leaves the item unchecked does not change the
        /// tab.
        /// </summary>
        private void barCheckItemProtocollingGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.barCheckItemProtocollingGroup.Checked)
            {
                this.tabbedControlGroupSettings.SelectedTabPage = this.layoutControlGroupProtocollingSettings;
                this.ToggleRibbonBarGroups(false);
            }
        }
        
        private void barCheckItemMIGSettings_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }

        private void barCheckItemMIGSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.barCheckItemMIGSettings.Checked)
            {
                this.tabbedControlGroupSettings.SelectedTabPage = this.layoutControlGroupMIGSettingsTab;
                // The MIG tab is the only tab that passes true here.
                this.ToggleRibbonBarGroups(true);
            }            
        }
        #endregion

        #region --> CheckButtons
        /// <summary>
        /// When _updating is set, the checked state was changed by code while the control was being
        /// filled, and saving it again is skipped.
        /// </summary>
        private void checkButtonUsageSummaryUponLoginFailed_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._updating)
            {
                this.SaveSetting_ToggleLicenceUsageMessage();
            }

        }
        #endregion

        #region --> DropDown

        private void dropDownButtonNotifyAtAbsence_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The absence items pass 0, 15, 30 and 60, matching their names. Never maps to 0.
        /// </summary>
        private void barButtonItemAbsenceAllowance_Never_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveSetting_AbsenceNotification(0);
        }

        private void barButtonItemAbsenceAllowance_15Minutes_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveSetting_AbsenceNotification(15);
        }

        private void barButtonItemAbsenceAllowance_30Minutes_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveSetting_AbsenceNotification(30);
        }

        private void barButtonItemAbsenceAllowance_60Minutes_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveSetting_AbsenceNotification(60);
        }

        /// <summary>
        /// No _updating check is made here, so any change to the checked state, including one made
        /// by code, saves the setting.
        /// </summary>
        private void checkButtonStoreAttachments_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveSetting_StoreAttachments();
        }

        private void dropDownButtonReportStoreSetting_Click(object sender, EventArgs e)
        {
            // _updating is raised around the refresh so that handlers checking it, which the
            // button update may trigger, do not save values back.
            this._updating = true;
            this.SetStoreSettingButton();
            this._updating = false;
        }

        private void spinEditMaxAttachmentSize_EditValueChanged(object sender, EventArgs e)
        {
            Int32 maxAttachmentSize;

            // EditValue is turned into text and parsed as Int32. A null value or text that is not
            // an integer is ignored and nothing is saved. For example, 2048 gives "2048" and saves
            // 2048, while "10.5" fails to parse and saves nothing.
            if (this.spinEditMaxAttachmentSize.EditValue != null && Int32.TryParse(this.spinEditMaxAttachmentSize.EditValue.ToString(), out maxAttachmentSize))
            {
                this.SaveSetting_MaxAttachmentSize(maxAttachmentSize);
            }
        }

        private void barButtonItemStorePrintByPdf_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The three print-store items map to StorePdf, DoNotStorePdf and None.
            this.SaveSetting_StorePrints(PrintStoreSetting.StorePdf);
        }

        private void barButtonItemStoreOnlyToDb_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveSetting_StorePrints(PrintStoreSetting.DoNotStorePdf);
        }

        private void barButtonItemStoreNone_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveSetting_StorePrints(PrintStoreSetting.None);
        }

        private void dropDownButtonImageQuality_Click(object sender, EventArgs e)
        {
            
        }

        private void barButtonItemImageQuality_Min_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The four image-quality items map to Min, Low, Medium and High.
            this.SaveSetting_ImageQuality(ImageQualitySetting.Min);
        }

        private void barButtonItemImageQuality_Low_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveSetting_ImageQuality(ImageQualitySetting.Low);
        }

        private void barButtonItemImageQuality_Medium_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveSetting_ImageQuality(ImageQualitySetting.Medium);
        }

        private void barButtonItemImageQuality_High_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.SaveSetting_ImageQuality(ImageQualitySetting.High);
        }
                
        /// <summary>
        /// Like the attachment check button, these three handlers save on every change without
        /// checking _updating.
        /// </summary>
        private void checkButtonRemoteCompatibility_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveSetting_CompatibilityMode();
        }

        private void checkButtonMandatoryChapterLong_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveSetting_MandatoryChapterLong();
        }

        private void checkButtonUseDirectXDrawing_CheckedChanged(object sender, EventArgs e)
        {
            this.SaveSetting_UseDirectXDrawing();
        }
        #endregion

        #region --> COLORS

        private void colorPickEditAppBorderColor_EditValueChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region --> TEXTEDITS

        private void textEditAppSuffix_EditValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region --> LOGIN TAB
        /// <summary>
        /// Styling is gathered only when Apply is pressed. The editors' own change handlers are
        /// empty, and a null color or suffix is passed on as null.
        /// </summary>
        private void simpleButtonAppStylingApply_Click(object sender, EventArgs e)
        {
            Color? borderColor = null;

            // A color is used only if the picker has a value, it is not Transparent and its Name
            // is not "0", as reported for Color.Empty. Any other case leaves borderColor null.
            if (this.colorPickEditAppBorderColor.EditValue != null && this.colorPickEditAppBorderColor.Color != Color.Transparent)
            {
                if (this.colorPickEditAppBorderColor.Color.Name != "0")
                {
                    borderColor = this.colorPickEditAppBorderColor.Color;
                }
            }

            String suffix = null;
            // The suffix is taken from Text whenever EditValue is set, so an empty string can be
            // passed on as well as null.
            if (this.textEditAppSuffix.EditValue != null)
            {
                suffix = this.textEditAppSuffix.Text;
            }

            SaveSetting_AppStyling(borderColor, suffix);
        }
        #endregion

        #region --> MIG SETTINGS
        /// <summary>
        /// These ribbon buttons start the MIG sync, the MIG export or the reapplying of template
        /// attributes, or save the MIG settings.
        /// </summary>
        private void barButtonItemMIGSync_ItemClick(object sender, ItemClickEventArgs e)
        {
            Start_MIGSync();
        }

        private void barButtonItemMIGExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            Start_MIGExport();
        }

        private void barButtonItemMIGReapplyAttributes_ItemClick(object sender, ItemClickEventArgs e)
        {
            Start_MIGreapplyTemplateAttributes();
        }

        private void barButtonItemMIGSaveSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveSetting_MIGSettings();
        }


        /// <summary>
        /// Each path editor passes its current text to GetMIGPathByDialog and stores the result as
        /// its new EditValue.
        /// </summary>
        private void buttonEditMIGKontaktePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.buttonEditMIGKontaktePath.EditValue = this.GetMIGPathByDialog(this.buttonEditMIGKontaktePath.Text);
        }

        private void buttonEditMIGSuchkreisePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.buttonEditMIGSuchkreisePath.EditValue = this.GetMIGPathByDialog(this.buttonEditMIGSuchkreisePath.Text);
        }

        private void buttonEditMIGGrunddatenPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.buttonEditMIGGrunddatenPath.EditValue = this.GetMIGPathByDialog(this.buttonEditMIGGrunddatenPath.Text);
        }

        private void buttonEditMIGExportPathSuchkreiseAndKandidaten_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.buttonEditMIGExportPathSuchkreiseAndKandidaten.EditValue = this.GetMIGPathByDialog(this.buttonEditMIGExportPathSuchkreiseAndKandidaten.Text);
        }

        private void buttonEditMIGExportPathOnlyKandidaten_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.buttonEditMIGExportPathOnlyKandidaten.EditValue = this.GetMIGPathByDialog(this.buttonEditMIGExportPathOnlyKandidaten.Text);
        }

        private void buttonEditMIGDefaultPathSpecialReport_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.buttonEditMIGDefaultPathSpecialReport.EditValue = this.GetMIGPathByDialog(this.buttonEditMIGDefaultPathSpecialReport.Text);
        }

        #endregion

        #region TOOLS

        private void simpleButtonRunNormalization_Click(object sender, EventArgs e)
        {
            // Runs the normalization job directly from the button click.
            this.DoNormalizationJob();
        }

        /// <summary>
        /// A user change to the primary search language asks for confirmation first. Answering No
        /// sets e.Cancel, so the editor keeps its old value. Changes made while _updating is set
        /// are not questioned.
        /// </summary>
        private void lookUpEditPrimarySearchLanguage_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if(!this._updating)
            {
                // ask if sure to redefine primary search Language!
                DialogResult result = MessageDialog.Show(ProLocalization.resMan.GetString("QuestSetNewPrimarySearchLanguage"), ProLocalization.resMan.GetString("ProtocolSearch"), MessageBoxButtons.YesNo, MessageDialogIcon.Question);
                e.Cancel = result == DialogResult.No;
            }
        }

        private void lookUpEditPrimarySearchLanguage_EditValueChanged(object sender, EventArgs e)
        {
            if (!this._updating)
            {
                // Applies a confirmed change for RightsManager.UserEnvironment, using the selected
                // value cast to PrintLanguage.
                this.SetPrimarySearchLanguage(RightsManager.UserEnvironment, (PrintLanguage)this.lookUpEditPrimarySearchLanguage.EditValue);
            }
        }
        #endregion

        #region DISPOSE

        protected override void Dispose(bool disposing)
        {
            // SaveData runs first and does not depend on the disposing flag, so settings are
            // written before the components are released.
            this.SaveData();

            if (disposing && (components != null))
            {

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
