/*
 * Handles this administration control's settings and maintenance actions. Each save method warns
 * the user with a confirmation dialog and opens a default Entities context. It then passes the
 * value to XControllerSave and reports a failed save with an error dialog. The shared _updating
 * flag marks changes the code makes to its own controls, and the save methods return at once while
 * it is set, so a rollback is not taken for a new user change. The MIG menu methods confirm, start
 * work on a pool thread, show a progress message and block until the task ends, then report
 * success or log the exception. The full-text part checks the SQL Server full-text service,
 * rebuilds the NormalizedReportItems index in a chosen language and runs a normalization job whose
 * worker completion is turned into an awaited task.
 */
using GartetixXCoop;

namespace Gartetix.GartetixX.AdminTools
{
    using System;
    using System.Data.Common;
    using System.Drawing;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Data;
    using Localization;
    using Log;
    using Message;
    using SearchBot;

    /// <summary> Control Class for Administration Tool. </summary>
    public partial class AdminControls_ApplicationSettings : DevExpress.XtraEditors.XtraUserControl
    {
        #region --> Save methods

        /// <summary>
        /// Switches the print storage mode in two confirmation steps: first a warning about leaving
        /// the current mode, then one about entering the new mode. A step whose mode has no notice
        /// shows no dialog and leaves the answer at Yes. Example: going from StorePdf to
        /// DoNotStorePdf shows both dialogs, and only two Yes answers lead to a save.
        /// _printStoreSetting changes only after a successful save, so after No or a failure it
        /// still holds the old mode.
        /// </summary>
        private void SaveSetting_StorePrints(Data.PrintStoreSetting aValue)
        {
            // Nothing happens while the code itself is updating controls, or when the chosen mode
            // equals the stored one, so reselecting the current mode asks nothing.
            if (!_updating
                && _printStoreSetting != aValue)
            {
                var lDialogAns = DialogResult.Yes;
                string lDialogText = string.Empty;
                // The first dialog depends on the mode being left; leaving None shows no warning.
                switch (_printStoreSetting)
                {
                    case Data.PrintStoreSetting.StorePdf:
                        lDialogText = ProLocalization.resMan.GetString("Notice_DeactivateStoreReportPdfPrintsInDatabase");
                        break;
                    case Data.PrintStoreSetting.DoNotStorePdf:
                        lDialogText = ProLocalization.resMan.GetString("Notice_DeactivateStoreAllPrintsInDatabase");
                        break;
                    case Data.PrintStoreSetting.None:
                    default:
                        break;
                }

                if (lDialogText != string.Empty)
                {
                    lDialogAns = MessageDialog.Show(lDialogText, ProLocalization.resMan.GetString("PrintStoreSettings"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning);
                    // Cleared so that the second switch starts from empty and a None target shows
                    // no second dialog.
                    lDialogText = string.Empty;
                }

                if (lDialogAns == DialogResult.Yes)
                {
                    // The second dialog depends on the mode being entered.
                    switch (aValue)
                    {
                        case Data.PrintStoreSetting.StorePdf:
                            lDialogText = ProLocalization.resMan.GetString("Notice_ActivateStoreReportPdfPrintsInDatabase");
                            break;
                        case Data.PrintStoreSetting.DoNotStorePdf:
                            lDialogText = ProLocalization.resMan.GetString("Notice_ActivateStoreAllPrintsInDatabase");
                            break;
                        case Data.PrintStoreSetting.None:
                        default:
                            break;
                    }

                    if (lDialogText != string.Empty)
                    {
                        lDialogAns = MessageDialog.Show(lDialogText, ProLocalization.resMan.GetString("PrintStoreSettings"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning);
                        lDialogText = string.Empty;
                    }

                    if (lDialogAns == DialogResult.Yes)
                    {
                        using (var lEntities = CurrentState.GetDefaultEntities(false))
                        {
                            if (!XControllerSave.SaveSetting_StorePrints(RightsManager.UserEnvironment, aValue, lEntities))
                            {
                                MessageDialog.Show(ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), ProLocalization.resMan.GetString("PrintStoreSettings"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                            }
                            else
                            {
                                _printStoreSetting = aValue;
                            }
                        }
                    }
                }

                // Runs on every path through this block, including No answers and failed saves.
                // _updating is set around it so that any save method reached through control
                // events during the call returns at once.
                _updating = true;
                SetStoreSettingButton();
                _updating = false;
            }
        }

        /// <summary>
        /// Saves the attachment storage flag read from checkButtonStoreAttachments, after a warning
        /// whose text depends on the new state. The button already shows the new state when this
        /// runs, so a No answer or a failed save sets it back to the opposite of the value read
        /// here.
        /// </summary>
        private void SaveSetting_StoreAttachments()
        {
            if (!_updating)
            {
                string lCaption = string.Empty;
                bool lStore = checkButtonStoreAttachments.Checked;

                // Der Benutzer hat eine Aenderung vorgenommen. Nachfragen ob gespeichert.
                if (lStore)
                {
                    lCaption = ProLocalization.resMan.GetString("Notice_ActivateStoreAllDocumentsInDatabase");
                }
                else
                {
                    lCaption = ProLocalization.resMan.GetString("Notice_DeactivateStoreAllDocumentsInDatabase");
                }

                DialogResult lDialogAns = MessageDialog.Show(lCaption, ProLocalization.resMan.GetString("StoreAllDocumentsInDatabase"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning);

                // Starts true because the save is only tried on Yes; the revert condition below
                // checks the answer on its own, so a No answer reverts without showing the save
                // error.
                bool lSuccessful = true;
                if (lDialogAns == DialogResult.Yes)
                {
                    using (var lEntities = CurrentState.GetDefaultEntities(false))
                    {
                        lSuccessful = XControllerSave.SaveSetting_StoreAllAttachmentsAutomatically(RightsManager.UserEnvironment, lStore, lEntities);
                        if (!lSuccessful)
                        {
                            MessageDialog.Show(ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), ProLocalization.resMan.GetString("StoreAllDocumentsInDatabase"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                        }
                    }
                }

                // No? Dann rückabwickeln.
                if (!lSuccessful || lDialogAns != DialogResult.Yes)
                {
                    // _updating brackets the programmatic change so that, if the check change
                    // leads back into this method, the guard at its top returns at once instead of
                    // asking again.
                    _updating = true;
                    checkButtonStoreAttachments.Checked = !lStore;
                    _updating = false;
                }
            }
        }

        /// <summary>
        /// Same confirm, save and revert pattern as the attachment setting, applied to
        /// checkButtonRemoteCompatibility and XControllerSave.SaveSetting_RemoteCompatibilityMode.
        /// </summary>
        private void SaveSetting_CompatibilityMode()
        {
            if (!_updating)
            {
                string lCaption = string.Empty;
                bool lActivated = checkButtonRemoteCompatibility.Checked;

                // Der Benutzer hat eine Aenderung vorgenommen. Nachfragen ob gespeichert.
                if (lActivated)
                {
                    lCaption = ProLocalization.resMan.GetString("Notice_ActivateRemoteCompatibilityMode");
                }
                else
                {
                    lCaption = ProLocalization.resMan.GetString("Notice_DeactivateRemoteCompatibilityMode");
                }

                DialogResult lDialogAns = MessageDialog.Show(lCaption, ProLocalization.resMan.GetString("RemoteCompatibilityMode"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning);

                bool lSuccessful = true;
                if (lDialogAns == DialogResult.Yes)
                {
                    using (Entities lEntities = CurrentState.GetDefaultEntities(false))
                    {
                        lSuccessful = XControllerSave.SaveSetting_RemoteCompatibilityMode(RightsManager.UserEnvironment, lActivated, lEntities);
                        if (!lSuccessful)
                        {
                            MessageDialog.Show(ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), ProLocalization.resMan.GetString("RemoteCompatibilityMode"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                        }
                    }
                }

                // No? Dann rückabwickeln.
                if (!lSuccessful || lDialogAns != DialogResult.Yes)
                {
                    // Puts the button back to its state before the user's click, guarded as in the
                    // other settings.
                    _updating = true;
                    checkButtonRemoteCompatibility.Checked = !lActivated;
                    _updating = false;
                }
            }
        }

        /// <summary>
        /// Same confirm, save and revert pattern, applied to checkButtonMandatoryChapterLong and
        /// XControllerSave.SaveSetting_MandatoryChapterLong.
        /// </summary>
        private void SaveSetting_MandatoryChapterLong()
        {
            if (!_updating)
            {
                string lCaption = string.Empty;
                bool lActivated = checkButtonMandatoryChapterLong.Checked;

                // Der Benutzer hat eine Aenderung vorgenommen. Nachfragen ob gespeichert.
                if (lActivated)
                {
                    lCaption = ProLocalization.resMan.GetString("Notice_ActivateMandatoryChapterLong");
                }
                else
                {
                    lCaption = ProLocalization.resMan.GetString("Notice_DeactivateMandatoryChapterLonge");
                }

                DialogResult lDialogAns = MessageDialog.Show(lCaption, ProLocalization.resMan.GetString("MandatoryChapterLong"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning);

                bool lSuccessful = true;
                if (lDialogAns == DialogResult.Yes)
                {
                    using (Entities lEntities = CurrentState.GetDefaultEntities(false))
                    {
                        lSuccessful = XControllerSave.SaveSetting_MandatoryChapterLong(RightsManager.UserEnvironment, lActivated, lEntities);
                        if (!lSuccessful)
                        {
                            MessageDialog.Show(ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), ProLocalization.resMan.GetString("MandatoryChapterLong"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                        }
                    }
                }

                // No? Dann rückabwickeln.
                if (!lSuccessful || lDialogAns != DialogResult.Yes)
                {
                    // Reverts the button on a No answer or a failed save, with _updating set so
                    // the change is not handled as a new choice.
                    _updating = true;
                    checkButtonMandatoryChapterLong.Checked = !lActivated;
                    _updating = false;
                }
            }
        }

        /// <summary>
        /// Same confirm, save and revert pattern, applied to checkButtonUseDirectXDrawing and
        /// XControllerSave.SaveSetting_UseDirectXDrawing.
        /// </summary>
        private void SaveSetting_UseDirectXDrawing()
        {
            if (!_updating)
            {
                string lCaption = string.Empty;
                bool lActivated = checkButtonUseDirectXDrawing.Checked;

                // Der Benutzer hat eine Aenderung vorgenommen. Nachfragen ob gespeichert.
                if (lActivated)
                {
                    lCaption = ProLocalization.resMan.GetString("Notice_ActivateUseDirectXDrawing");
                }
                else
                {
                    lCaption = ProLocalization.resMan.GetString("Notice_DeactivateUseDirectXDrawing");
                }

                DialogResult lDialogAns = MessageDialog.Show(lCaption, ProLocalization.resMan.GetString("UseDirectXForRendering"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning);

                bool lSuccessful = true;
                if (lDialogAns == DialogResult.Yes)
                {
                    using (Entities lEntities = CurrentState.GetDefaultEntities(false))
                    {
                        lSuccessful = XControllerSave.SaveSetting_UseDirectXDrawing(RightsManager.UserEnvironment, lActivated, lEntities);
                        if (!lSuccessful)
                        {
                            MessageDialog.Show(ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), ProLocalization.resMan.GetString("UseDirectXForRendering"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                        }
                    }
                }

                // No? Dann rückabwickeln.
                if (!lSuccessful || lDialogAns != DialogResult.Yes)
                {
                    // Reverts the button on a No answer or a failed save, with _updating set so
                    // the change is not handled as a new choice.
                    _updating = true;
                    checkButtonUseDirectXDrawing.Checked = !lActivated;
                    _updating = false;
                }
            }
        }

        /// <summary>
        /// Saves the border color and app suffix passed in, after one confirmation; a null color is
        /// passed on as it is. Unlike the check-button settings, nothing is reverted here after a
        /// No answer or a failed save.
        /// </summary>
        private void SaveSetting_AppStyling(Color? aCustomBorderColor, string aAppSuffix)
        {
            if (!_updating)
            {
                // Der Benutzer hat eine Aenderung vorgenommen. Nachfragen ob gespeichert.
                DialogResult lDialogAns = MessageDialog.Show(ProLocalization.resMan.GetString("Notice_SaveAppStyling"), ProLocalization.resMan.GetString("AppPersonalization"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning);

                if (lDialogAns == DialogResult.Yes)
                {
                    using (Entities lEntities = CurrentState.GetDefaultEntities(false))
                    {
                        if (!XControllerSave.SaveSetting_AppStyling(RightsManager.UserEnvironment, aCustomBorderColor, aAppSuffix, lEntities))
                        {
                            MessageDialog.Show(ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), ProLocalization.resMan.GetString("AppPersonalization"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gathers the MIG import and export settings from the editors and saves them in one call.
        /// Yes saves. No discards the edits by reloading the stored settings and calling
        /// ToggleRibbonBarGroups(true). Cancel leaves the editors as they are.
        /// </summary>
        private void SaveSetting_MIGSettings()
        {
            DialogResult lAns = MessageDialog.Show(ProLocalization.resMan.GetString("QuestSaveMIGSettings"), ProLocalization.resMan.GetString("MIGSettings"), MessageBoxButtons.YesNoCancel, MessageDialogIcon.Warning);

            if (lAns == DialogResult.Yes)
            {
                using (Entities lEntities = CurrentState.GetDefaultEntities(false))
                {
                    // Konvertiere Strings in Int's
                    Int32 lKandidatenProjektId = 0;
                    // An empty, non-numeric or overflowing project id is saved as 0, since
                    // TryParse sets the out value to 0 when it fails; for example "12a" gives 0.
                    Int32.TryParse(textEditMIGKandidatProjectId.Text, out lKandidatenProjektId);
                    Int32 lSuchkreiseProjektId = 0;
                    Int32.TryParse(textEditMIGSuchkreisProjectId.Text, out lSuchkreiseProjektId);

                    Int32 lGrunddatenProjektId = 0;
                    Int32.TryParse(textEditMIGGrunddatenProjectId.Text, out lGrunddatenProjektId);

                    // DateTime für Startdatum lesen
                    DateTime lCycleStart = dateEditMIGCylceStart.DateTime;

                    // Argument order must match the save method: the three path and table-name
                    // pairs (Kontakte, Suchkreise, Grunddaten), then the three project ids, the
                    // cycle start, and finally the two export paths and the special report path.
                    var lSuccessful = XControllerSave.SaveMigSettings(
                        RightsManager.UserEnvironment, lEntities, buttonEditMIGKontaktePath.Text, textEditMIGKontakteTableName.Text,
                        buttonEditMIGSuchkreisePath.Text, textEditMIGSuchkreiseTableName.Text,
                        buttonEditMIGGrunddatenPath.Text, textEditMIGGrunddatenTableName.Text,
                        lKandidatenProjektId, lSuchkreiseProjektId, lGrunddatenProjektId, lCycleStart,
                        buttonEditMIGExportPathSuchkreiseAndKandidaten.Text, buttonEditMIGExportPathOnlyKandidaten.Text,
                        buttonEditMIGDefaultPathSpecialReport.Text);

                    if (lSuccessful)
                    {
                        // Success is shown as a notification on the main form; failure is shown as
                        // an error dialog.
                        MessageNotify.Show(ProLocalization.resMan.GetString("SettingsSavedSuccessfully"), NotifyType.Information, GartetixDefs.MainForm);
                    }
                    else
                    {
                        MessageDialog.Show(ProLocalization.resManError.GetString("Error_CouldNotSaveSetting"), ProLocalization.resMan.GetString("MIGSettings"), MessageBoxButtons.OK, MessageDialogIcon.Error);
                    }
                }
            }
            else if (lAns == DialogResult.No)
            {
                // Neben den Einstellungen auch die gespeicherten Werte neu laden!
                using (Entities lEntities = CurrentState.GetDefaultEntities(false))
                {
                    // Reloads the editors from the stored values so the discarded edits disappear.
                    LoadAndApplyMIGSettings(lEntities);
                    ToggleRibbonBarGroups(true);
                }
            }
        }

        /// <summary>
        /// Opens the file dialog at the given directory and returns whatever FileName the dialog
        /// holds once it closes.
        /// </summary>
        private string GetMIGPathByDialog(string aCurrentPath)
        {
            openFileDialog.InitialDirectory = aCurrentPath;
            openFileDialog.ShowDialog();
            return openFileDialog.FileName;
        }

        #endregion

        #region --> Menuitem methods

        /// <summary>
        /// Starts the re-apply run in the background and shows the progress message. A run that is
        /// not successful or throws is logged and reported as an error notice.
        /// </summary>
        private void Start_MIGreapplyTemplateAttributes()
        {
            DialogResult lDialogAns = MessageDialog.Show(ProLocalization.resMan.GetString("QuestStartMIGReapplyAttributes"), ProLocalization.resMan.GetString("MIGReapplyAttributes"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning);
            if (lDialogAns == DialogResult.Yes)
            {
                try
                {
                    // The task starts before the progress message is shown, so the work is already
                    // running on a pool thread while the message appears.
                    var lRun = RunreapplyTemplateAttributes();
                    MessageProgress.Show(ProLocalization.resMan.GetString("MIGReapplying"), true, GartetixDefs.MainForm);
                    // Blocks until the run ends; GetAwaiter().GetResult() rethrows an exception
                    // from ReapplyTemplateAttributes unwrapped, so it lands in the catch below.
                    lRun.GetAwaiter().GetResult();

                    // Success is read from the static MIG_Import.Successful after the run, so a
                    // run that ends without throwing can still be reported as an error.
                    if (MIG_Import.Successful)
                    {
                        MessageNotify.Show(ProLocalization.resMan.GetString("MIGReapplySuccessful"), NotifyType.Information, GartetixDefs.MainForm);
                    }
                    else
                    {
                        // Thrown so that an unsuccessful run goes through the same log entry and
                        // error notice as one that throws.
                        throw new Exception("MIG_ReapplyTemplateAttributes returned unsuccessfull.");
                    }
                }
                catch (Exception lEx)
                {
                    RightsManager.UserEnvironment.Log(ErrorLogLevel.Error, this, "Error running MIG ReapplyTemplateAttributes.", lEx);
                    MessageNotify.Show(ProLocalization.resManError.GetString("Error_DuringMIGReapplyTemplateAttributes"), NotifyType.Error, GartetixDefs.MainForm);
                }
            }
        }

        /// <summary>
        /// Runs an asynchron MIG reapply of the template attributes.
        /// </summary>
        private async System.Threading.Tasks.Task RunreapplyTemplateAttributes()
        {
            // The call runs on a pool thread. The progress message is hidden on the UI context
            // once it returns or throws; the caller gets the exception from the task.
            try
            {
                await System.Threading.Tasks.Task.Run(() => MIG_Import.ReapplyTemplateAttributes(RightsManager.UserEnvironment));
            }
            finally
            {
                MessageProgress.Hide();
            }
        }

        /// <summary>
        /// Same flow as the re-apply run, applied to MIG_Import.PerformSync: confirm, start the
        /// task, show progress, wait, then report according to MIG_Import.Successful.
        /// </summary>
        private void Start_MIGSync()
        {
            DialogResult lDialogAns = MessageDialog.Show(ProLocalization.resMan.GetString("QuestStartMIGSync"), ProLocalization.resMan.GetString("MIGSync"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning);
            if (lDialogAns == DialogResult.Yes)
            {
                try
                {
                    var lRun = RunMigSyncAsync();
                    MessageProgress.Show(ProLocalization.resMan.GetString("MIGSynchronizing"), true, GartetixDefs.MainForm);
                    // Blocks until the sync task ends and rethrows its exception unwrapped into
                    // the catch below.
                    lRun.GetAwaiter().GetResult();

                    if (MIG_Import.Successful)
                    {
                        MessageNotify.Show(ProLocalization.resMan.GetString("MIGSyncSuccessful"), NotifyType.Information, GartetixDefs.MainForm);
                    }
                    else
                    {
                        throw new Exception("MIG_Import returned unsuccessfull.");
                    }
                }
                catch (Exception lEx)
                {
                    RightsManager.UserEnvironment.Log(ErrorLogLevel.Error, this, "Error running MIG Import.", lEx);
                    MessageNotify.Show(ProLocalization.resManError.GetString("Error_DuringMIGSync"), NotifyType.Error, GartetixDefs.MainForm);
                }
            }
        }

        /// <summary>
        /// Runs an asynchron MIG synch.
        /// </summary>
        private async System.Threading.Tasks.Task RunMigSyncAsync()
        {
            // Hiding in finally removes the progress message shown by Start_MIGSync even when
            // PerformSync throws.
            try
            {
                await System.Threading.Tasks.Task.Run(() => MIG_Import.PerformSync(RightsManager.UserEnvironment));
            }
            finally
            {
                MessageProgress.Hide();
            }
        }

        /// <summary>
        /// Starts the export and shows progress. No success notice follows; an exception of the
        /// export is caught here once the progress message is hidden.
        /// </summary>
        private void Start_MIGExport()
        {
            DialogResult lDialogAns = MessageDialog.Show(ProLocalization.resMan.GetString("QuestStartMIGExport"), ProLocalization.resMan.GetString("MIGExport"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning);
            if (lDialogAns == DialogResult.Yes)
            {
                try
                {
                    // As in the other runs, the task starts before the progress message is shown.
                    var lRun = RunMigExportAsync();
                    MessageProgress.Show(ProLocalization.resMan.GetString("MIGExporting"), true, GartetixDefs.MainForm);
                    lRun.GetAwaiter().GetResult();
                }
                catch (Exception lEx)
                {
                    RightsManager.UserEnvironment.Log(ErrorLogLevel.Error, this, "Error running MIG Export.", lEx);
                    MessageNotify.Show(ProLocalization.resManError.GetString("Error_DuringMIGSync"), NotifyType.Error, GartetixDefs.MainForm);
                }
            }
        }

        /// <summary>
        /// Runs an asynchron MIG export.
        /// </summary>
        private async System.Threading.Tasks.Task RunMigExportAsync()
        {
            // The Entities context is created before the export starts and disposed only after the
            // awaited export ends, because the using block spans the await.
            using (var lEntity = CurrentState.GetDefaultEntities(false))
            {
                try
                {
                    await System.Threading.Tasks.Task.Run(() => MIG_Reporting.ExportRohdaten(lEntity));
                }
                finally
                {
                    MessageProgress.Hide();
                }
            }
        }

        #endregion

        #region FullTextIndex Functionality

        /// <summary>
        /// Works on a command whose connection the caller has already opened. Only a result of 1
        /// from IsFullTextInstalled counts as installed. In that case the method also makes sure
        /// ItemContentCatalog exists as the default catalog, then returns true. Any other value
        /// logs a warning, shows an information dialog and returns false. Any exception is logged
        /// together with the last statement and rethrown.
        /// </summary>
        private bool CheckIfFullTextIndexIsInstalled(DbCommand aCommand)
        {
            bool lResult = false;
            string lQuery = string.Empty;

            try
            {
                lQuery = "SELECT FULLTEXTSERVICEPROPERTY('IsFullTextInstalled')";
                aCommand.CommandText = lQuery;
                int lIsFullTextIndexInstalled;

                // The scalar is turned into text and parsed, so a value that is not an integer
                // raises an exception, which the catch logs and rethrows.
                if (!Int32.TryParse(aCommand.ExecuteScalar().ToString(), out lIsFullTextIndexInstalled))
                {
                    throw new Exception("Could not parse ScalarValue from " + lQuery);
                }

                // Example: a result of 0 takes this branch, and the method returns false without
                // touching the catalog.
                if (lIsFullTextIndexInstalled != 1)
                {
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Warning, "XControllerFixes.UpgradeSQLServerFulltextIndex", "FullTextIndex not installed on SQL-Server!");

                    MessageDialog.Show(ProLocalization.resMan.GetString("InfoFullTextIndexNotInstalledAdmin"),
                        ProLocalization.resMan.GetString("ProtocolSearchFeature"), MessageBoxButtons.OK, MessageDialogIcon.Information);
                }
                else
                {
                    // IF NOT EXISTS makes the statement repeatable: a later run finds the catalog
                    // and creates nothing.
                    lQuery = "IF NOT EXISTS (SELECT * FROM sys.fulltext_catalogs WHERE name = 'ItemContentCatalog') " +
                                                         "BEGIN " +
                                                                     "CREATE FULLTEXT CATALOG ItemContentCatalog AS DEFAULT " +
                                                         "END";
                    aCommand.CommandText = lQuery;
                    aCommand.ExecuteNonQuery();

                    lResult = true;
                }
            }
            catch (Exception)
            {
                // lQuery holds the statement that was running when the failure happened, so the
                // log shows which of the two failed.
                RightsManager.UserEnvironment.Log(ErrorLogLevel.Error, this,
                    "Check for FullText Index Service failed. Used Statement: " + lQuery);
                // Rethrown to the caller; both callers in this class catch it and log it
                // themselves.
                throw;
            }

            return lResult;
        }

        /// <summary>
        /// Rebuilds the full-text index of NormalizedReportItems in the given language on one
        /// opened connection. It drops any existing index, maps the language to an LCID, then
        /// creates the index on five text columns in ItemContentCatalog. This work runs only when
        /// the service check returns true. Any exception is logged and not rethrown, and finally
        /// closes the connection on every path.
        /// </summary>
        private void SetPrimarySearchLanguage(CurrentUserEnvironment aEnvironment, Data.PrintLanguage aPrimarySearchLanguage)
        {
            using (var lEnt = CurrentState.GetDefaultEntities(false))
            {
                var lSqlCon = lEnt.Database.Connection;
                try
                {
                    // FullText needs a open Connection and a new SqlCo
                    lSqlCon.Open();
                    using (var lSqlCmd = lSqlCon.CreateCommand())
                    {
                        if (CheckIfFullTextIndexIsInstalled(lSqlCmd))
                        {
                            // An existing index is dropped first because the CREATE below runs
                            // only when no full-text index exists on the table. Without the drop,
                            // a changed language would never reach the index; a table without one
                            // yet has nothing to drop.
                            string lsqlCmdText = "IF EXISTS (SELECT * FROM sys.fulltext_indexes WHERE object_id = OBJECT_ID('NormalizedReportItems')) " +
                                                 "DROP FULLTEXT INDEX ON NormalizedReportItems;";
                            lSqlCmd.CommandText = lsqlCmdText;
                            lSqlCmd.ExecuteNonQuery();
                            ErrorLogger.StaticLogger.Log(ErrorLogLevel.Warning, this, "FullText Indicies removed.");

                            // German's LCID 1031 is the starting value and also the result for any
                            // enum value not listed below.
                            string lPrimarySearchLanguageString = "1031";

                            // Example: English yields 1033, so each of the five columns is indexed
                            // with LANGUAGE 1033.
                            switch (aPrimarySearchLanguage)
                            {
                                case Data.PrintLanguage.English:
                                    lPrimarySearchLanguageString = "1033";
                                    break;
                                case Data.PrintLanguage.French:
                                    lPrimarySearchLanguageString = "1036";
                                    break;
                                case Data.PrintLanguage.Italian:
                                    lPrimarySearchLanguageString = "1040";
                                    break;
                                case Data.PrintLanguage.German:
                                default:
                                    lPrimarySearchLanguageString = "1031";
                                    break;
                            }

                            // The guards let the CREATE run only when the table and the catalog
                            // exist and no index is left, so a missing table or catalog ends the
                            // statement without an error. The LCID is written into the text, but
                            // it only ever comes from the fixed values of the switch above.
                            lsqlCmdText = "IF EXISTS (SELECT * FROM sys.tables WHERE name = 'NormalizedReportItems') " +
                                        $"AND EXISTS (SELECT * FROM sys.fulltext_catalogs WHERE name = 'ItemContentCatalog') " +
                                        $"AND NOT EXISTS (SELECT * FROM sys.fulltext_indexes WHERE object_id = OBJECT_ID('NormalizedReportItems')) " +
                                        "BEGIN " +
                                                     $"CREATE FULLTEXT INDEX ON NormalizedReportItems" +
                                                        $"(ReportItemShort LANGUAGE {lPrimarySearchLanguageString}, " +
                                                        $"ReportItemContent LANGUAGE {lPrimarySearchLanguageString}, " +
                                                        $"ReportItemComment LANGUAGE {lPrimarySearchLanguageString}, " +
                                                        $"InvolvedData LANGUAGE {lPrimarySearchLanguageString}, " +
                                                        $"MetaData LANGUAGE {lPrimarySearchLanguageString}) " +
                                                        "KEY INDEX [PK_dbo.NormalizedReportItems] ON ItemContentCatalog; " +
                                        "END";
                            lSqlCmd.CommandText = lsqlCmdText;
                            lSqlCmd.ExecuteNonQuery();

                            // The rebuild is recorded in the environment log and also in the work
                            // log under the current user's id.
                            aEnvironment.Log(ErrorLogLevel.Warning, this,
                                $"FullText Indicies created with LCID { lPrimarySearchLanguageString }.");

                            WorkLogger.Instance.Log(aEnvironment, lEnt, WorkLogModule.LocalBusiness,
                                       WorkLogMethod.System, $"New FullText Indicies created with LCID { lPrimarySearchLanguageString }.",
                                       aEnvironment.CurrentUser.UserID);
                        }
                    }
                }
                catch (Exception lEx)
                {
                    RightsManager.UserEnvironment.Log(ErrorLogLevel.Error, this,
                        "Could not read set Fulltext Index language, set to default Language German.", lEx);
                }
                finally
                {
                    lSqlCon.Close();
                }
            }
        }

        /// <summary>
        /// Offers the normalization job only when the full-text check succeeds, and asks twice
        /// before starting. It then starts the job's background worker and awaits it instead of
        /// blocking. The RunWorkerCompleted handler completes a TaskCompletionSource, and after the
        /// await the job's Status chooses the closing message. _setDatabaseIcon, when set, shows
        /// InUse during the run and Ready afterwards.
        /// </summary>
        private async void DoNormalizationJob()
        {
            // Stays false when the check throws or reports no full-text service, so the method
            // then ends without a question.
            bool lFTSStatus = false;

            using (var lEnt = CurrentState.GetDefaultEntities(false))
            {
                var lSqlCon = lEnt.Database.Connection;
                try
                {
                    lSqlCon.Open();
                    using (var lSqlCmd = lSqlCon.CreateCommand())
                    {
                        lFTSStatus = CheckIfFullTextIndexIsInstalled(lSqlCmd);
                    }
                }
                catch (Exception lEx)
                {
                    RightsManager.UserEnvironment.Log(ErrorLogLevel.Error, this,
                        "Could not check if FullTextIndex is installed properly.", lEx);
                }
                finally
                {
                    // The connection is closed before any question is shown, so it is not held
                    // open while the user decides.
                    lSqlCon.Close();
                }
            }

            if (lFTSStatus)
            {
                var lAns = MessageDialog.Show(ProLocalization.resMan.GetString("QuestStartNormalizationJob"),
                    ProLocalization.resMan.GetString("ProtocolSearch"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning);

                if (lAns == DialogResult.Yes)
                {
                    // Second confirmation; any answer other than Yes ends the method here, before
                    // the icon changes or the job starts.
                    if (MessageDialog.Show(ProLocalization.resMan.GetString("NoticeStartNormalizationJob"),
                        ProLocalization.resMan.GetString("ProtocolSearch"), MessageBoxButtons.YesNo, MessageDialogIcon.Warning) != DialogResult.Yes)
                    {
                        return;
                    }

                    if (_setDatabaseIcon != null)
                    {
                        _setDatabaseIcon(DatabaseAvailability.InUse);
                    }

                    var lTaskCompletionSource = new TaskCompletionSource<bool>();
                    var lNormalizationJob = new NormalizationJob(RightsManager.UserEnvironment, ProLocalization.resMan.GetString("JobNormalizeItems"), lTaskCompletionSource);
                    // The handler is attached before RunWorkerAsync, so the worker's completion
                    // cannot be missed.
                    lNormalizationJob.Job.ActiveWorker.RunWorkerCompleted += (sender, args) =>
                    {
                        // An error counts before a cancellation, and only a run with neither
                        // completes the task with true.
                        if (args.Error != null)
                        {
                            lTaskCompletionSource.SetException(args.Error);
                        }
                        else if (args.Cancelled)
                        {
                            lTaskCompletionSource.SetCanceled();
                        }
                        else
                        {
                            lTaskCompletionSource.SetResult(true);
                        }
                    };
                    lNormalizationJob.Job.ActiveWorker.RunWorkerAsync();
                    try
                    {
                        // The await returns to the caller while the worker runs, instead of
                        // blocking it until the job ends.
                        await lTaskCompletionSource.Task;
                    }
                    catch (Exception)
                    {
                        // A canceled or failed run faults the task; the job's Status below tells
                        // which, and the icon and the message follow as after any other end.
                    }

                    var lMessage = string.Empty;

                    // The job's Status, not the task's outcome, chooses the message: Idle means
                    // done, Canceled means canceled, and Error or any other status counts as
                    // failed.
                    switch (lNormalizationJob.Job.Status)
                    {
                        case JobStatus.Idle:
                            lMessage = ProLocalization.resMan.GetString("NoticeNormalizationJobDone");
                            break;
                        case JobStatus.Canceled:
                            lMessage = ProLocalization.resMan.GetString("NoticeNormalizationJobCanceled");
                            break;
                        case JobStatus.Error:
                        default:
                            lMessage = ProLocalization.resMan.GetString("NoticeNormalizationJobFailed");
                            break;
                    }


                    // Reset after every ending, including cancellation and failure, because the
                    // catch above does not rethrow the task's exception.
                    if (_setDatabaseIcon != null)
                    {
                        _setDatabaseIcon(DatabaseAvailability.Ready);
                    }

                    MessageDialog.Show(lMessage, ProLocalization.resMan.GetString("ProtocolSearch"), MessageBoxButtons.OK, MessageDialogIcon.Information);
                }
            }
        }

        #endregion
    }
}
