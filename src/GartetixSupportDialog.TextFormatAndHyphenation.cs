/*
 * Support-dialog handlers that run maintenance jobs on report data. They reset the fore color, or
 * the font name and size, inside report item RTF; set the hyphenation factor of report collection
 * settings with one SQL UPDATE; list table upgrade keys; toggle a debug Xlsx hyphenation flag;
 * rewrite the encrypted launch date setting; and start a custom Excel import. The long-running
 * jobs share one pattern: a click handler gathers its inputs from the dialog's editors, starts an
 * async void wrapper that awaits the synchronous worker on Task.Run, and shows the MessageProgress
 * dialog, which the wrapper hides when the worker ends. The RTF workers reuse the shared
 * RichEditDocumentServer from PrintingStaticMethods. For each item they load the RTF into it,
 * change character properties over the whole range, and write the RTF back, then call SaveChanges
 * once. The RTF and hyphenation workers catch any exception and write it to the error log rather
 * than showing it to the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Message;
using System.Threading.Tasks;
using DevExpress.XtraRichEdit.API.Native;
using Gartetix.GartetixX.Printing;
using DevExpress.XtraRichEdit;
using System.Data.Entity;
using Gartetix.GartetixX.DataIO;
using Gartetix.GartetixX.Controls;

namespace Gartetix.GartetixX.AdminTools
{
    public partial class GartetixSupportDialog : DevExpress.XtraEditors.XtraForm
    {
        #region Internal testing methods.
        #region Text format reset methods.
        /// <summary>
        /// Starts the async task to reset the text fore color.
        /// Displays the progress dialog during the process.
        /// </summary>
        /// <param name="aFolderId">If higher than 0, this is the FolderID to update.</param>
        /// <param name="aReportCollectionId">If higher than 0, this is the ReportCollectionID to update.</param>
        /// <param name="aReportId">If higher than 0, this is the ReportID to update.</param>
        /// <param name="aReportItemId">If higher than 0, this is the ReportItemID to update.</param>
        /// <remarks>Note, The first Id which is higher than 0 for FolderId > ReportCollectionId > ReportId > ReportItemId, 
        /// triggers the update.</remarks>
        private async void ResetTextForeColorAsync(int aFolderId, int aReportCollectionId, int aReportId, int aReportItemId)
        {
            // The worker runs on a thread-pool thread so the UI stays responsive; when started
            // from the UI thread, this async void method returns to its caller at this await and
            // resumes on the UI thread afterwards.
            await Task.Run(() =>
            {
                this.ResetTextForeColorSync(aFolderId, aReportCollectionId, aReportId, aReportItemId);
            });

            // Runs after the worker finishes, whether it succeeded or logged an error, since the
            // worker catches its own exceptions; it closes the progress dialog the caller opened.
            MessageProgress.Hide();
        }

        /// <summary>
        /// Clears explicit text color in the content RTF of the report items selected by the four
        /// ids, reusing the shared rich edit server, and persists all changes with a single
        /// SaveChanges call.
        /// </summary>
        private void ResetTextForeColorSync(int aFolderId, int aReportCollectionId, int aReportId, int aReportItemId)
        {
            // With all four ids zero, meaning nothing was selected, the method does nothing, so no
            // query ever runs over every item.
            if ((aFolderId > 0) || (aReportCollectionId > 0) || (aReportId > 0) || (aReportItemId > 0))
            {
                try
                {
                    // If the shared document server has not been created, the method ends silently
                    // without touching any item.
                    if (PrintingStaticMethods.RichEditDocumentServerForItems != null)
                    {
                        RichEditDocumentServer rEditDoc = PrintingStaticMethods.RichEditDocumentServerForItems;


                        using (Entities ent = CurrentState.GetDefaultEntities())
                        {
                            // The most specific positive id wins, whatever the others hold: an
                            // item id selects that single item, otherwise a report id selects its
                            // items, otherwise a collection id, otherwise a folder id. For
                            // example, folder 3 with collection 7 and both other ids 0 matches
                            // only items whose report belongs to collection 7, so the folder plays
                            // no part. ToList loads all matches before any is changed.
                            foreach (ReportItem item in ent.ReportItems.Where(s => (aReportItemId > 0 && s.ReportItemID == aReportItemId)
                                || (aReportItemId == 0 && aReportId > 0 && s.ReportID == aReportId)
                                || (aReportItemId == 0 && aReportId == 0 && aReportCollectionId > 0 && s.Report.ReportCollectionID == aReportCollectionId)
                                || (aReportItemId == 0 && aReportId == 0 && aReportCollectionId == 0 && aFolderId > 0 && s.Report.ReportCollection.FolderID == aFolderId)).ToList())
                            {
                                // Loading the RTF replaces whatever the shared server held from
                                // the previous item, so each item is edited on its own; loading,
                                // updating and reading back must stay in this order.
                                rEditDoc.RtfText = item.ReportItemContentRTF;
                                // BeginUpdateCharacters over Document.Range covers the whole
                                // document, so the change reaches every character.
                                CharacterProperties cp = rEditDoc.Document.BeginUpdateCharacters(rEditDoc.Document.Range);
                                // Resetting only the UseForeColor mask removes the explicit fore
                                // color from the characters without setting any other character
                                // property.
                                cp.Reset(CharacterPropertiesMask.UseForeColor);
                                // Closes the character update started above; every
                                // BeginUpdateCharacters needs this matching call before the RTF is
                                // read back.
                                rEditDoc.Document.EndUpdateCharacters(cp);
                                // Assigns the modified RTF to the tracked entity; nothing reaches
                                // the database until SaveChanges.
                                item.ReportItemContentRTF = rEditDoc.RtfText;
                            }

                            // One save for all matched items: if anything in the loop throws,
                            // control jumps to the catch before this line and no item is saved.
                            ent.SaveChanges();
                        }
                    }
                }
                catch (Exception e)
                {
                    // The failure is only logged together with the four ids; the user sees no
                    // message, and the async wrapper still hides the progress dialog.
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "ResetTextformat failed for FolderID: " + aFolderId.ToString() + " ReportCollectionID: " + aReportCollectionId.ToString() + " ReportID: " + aReportId.ToString() + "ReportItemID: " + aReportItemId.ToString(), e);
                }
            }
        }

        /// <summary>
        /// Collects the ids of the current selections in the four lookup editors and starts the
        /// font and size reset with a progress dialog.
        /// </summary>
        private void simpleButtonResetTextFontAndSize_Click(object sender, EventArgs e)
        {
            int folderId = 0;
            int collectionId = 0;
            int reportId = 0;
            int reportItemId = 0;

            // Check gridLookUpEdit for Folder.
            object selectedFolder = gridLookUpEditFolder.EditValue;
            // Exact type check: an empty editor or a value of any other type leaves the id at 0,
            // which the worker treats as not selected; the three checks below work the same way.
            if ((selectedFolder != null) && (selectedFolder.GetType() == typeof(Folder)))
            {
                folderId = ((Folder)selectedFolder).FolderID;
            }

            // Check gridLookUpEdit for Report Collection.
            object selectedCollection = gridLookUpEditCollection.EditValue;
            if ((selectedCollection != null) && (selectedCollection.GetType() == typeof(ReportCollection)))
            {
                collectionId = ((ReportCollection)selectedCollection).ReportCollectionID;
            }

            // Check gridLookUpEdit for Report.
            object selectedReport = gridLookUpEditReport.EditValue;
            if ((selectedReport != null) && (selectedReport.GetType() == typeof(Report)))
            {
                reportId = ((Report)selectedReport).ReportID;
            }

            // Check gridLookUpEdit for Report Item.
            object selectedItem = gridLookUpEditItem.EditValue;
            if ((selectedItem != null) && (selectedItem.GetType() == typeof(ReportItem)))
            {
                reportItemId = ((ReportItem)selectedItem).ReportItemID;
            }

            // Logged before the work starts, so the chosen ids appear in the log even if the
            // worker later fails.
            ErrorLogger.StaticLogger.Log(ErrorLogLevel.Debug, this, "ResetTextformat starting for FolderID: " + folderId.ToString() + " ReportCollectionID: " + collectionId.ToString() + " ReportID: " + reportId.ToString() + " ReportItemID: " + reportItemId.ToString(), null);
            // Returns as soon as the worker has been queued on Task.Run, so the progress dialog
            // below opens while the reset is running.
            this.ResetTextFontAndSizeAsync(folderId, collectionId, reportId, reportItemId);
            // Shown after the async call: the continuation holding MessageProgress.Hide is posted
            // back to the UI thread, which stays busy with this handler until it returns.
            MessageProgress.Show(100, true);
        }

        /// <summary>
        /// Starts the async task to reset the text format.
        /// Displays the progress dialog during the process.
        /// </summary>
        /// <param name="aFolderId">If higher than 0, this is the FolderID to update.</param>
        /// <param name="aReportCollectionId">If higher than 0, this is the ReportCollectionID to update.</param>
        /// <param name="aReportId">If higher than 0, this is the ReportID to update.</param>
        /// <param name="aReportItemId">If higher than 0, this is the ReportItemID to update.</param>
        /// <remarks>Note, The first Id which is higher than 0 for FolderId > ReportCollectionId > ReportId > ReportItemId, 
        /// triggers the update.</remarks>
        private async void ResetTextFontAndSizeAsync(int aFolderId, int aReportCollectionId, int aReportId, int aReportItemId)
        {
            await Task.Run(() =>
            {
                this.ResetTextFontAndSizeSync(aFolderId, aReportCollectionId, aReportId, aReportItemId);
            });

            // Closes the progress dialog once the worker is done; the worker never calls
            // MessageProgress.Step, so the dialog reports no progress in between.
            MessageProgress.Hide();
        }

        /// <summary>
        /// Sets font name and size in both the content RTF and the free text RTF of each selected
        /// report item to the text-and-header font of that item's report collection setting.
        /// </summary>
        private void ResetTextFontAndSizeSync(int aFolderId, int aReportCollectionId, int aReportId, int aReportItemId)
        {
            // All ids zero means no selection, and the method returns without doing any work.
            if ((aFolderId > 0) || (aReportCollectionId > 0) || (aReportId > 0) || (aReportItemId > 0))
            {
                try
                {
                    if (PrintingStaticMethods.RichEditDocumentServerForItems != null)
                    {
                        RichEditDocumentServer rEditDoc = PrintingStaticMethods.RichEditDocumentServerForItems;


                        using (Entities ent = CurrentState.GetDefaultEntities())
                        {
                            // Same id precedence as the fore color reset. Include loads the
                            // report, collection and collection setting in the same query, so the
                            // loop reads the font values without further loading. The in-memory
                            // Where after ToList then skips items lacking any of those three
                            // objects, and such items keep their fonts.
                            foreach (ReportItem item in ent.ReportItems.Where(s => (aReportItemId > 0 && s.ReportItemID == aReportItemId)
                                || (aReportItemId == 0 && aReportId > 0 && s.ReportID == aReportId)
                                || (aReportItemId == 0 && aReportId == 0 && aReportCollectionId > 0 && s.Report.ReportCollectionID == aReportCollectionId)
                                || (aReportItemId == 0 && aReportId == 0 && aReportCollectionId == 0 && aFolderId > 0 && s.Report.ReportCollection.FolderID == aFolderId)).Include(s => s.Report.ReportCollection.ReportCollectionSetting).ToList().Where(s => s.Report != null && s.Report.ReportCollection != null && s.Report.ReportCollection.ReportCollectionSetting != null))
                            {
                                // Reset inside RTF content.
                                rEditDoc.RtfText = item.ReportItemContentRTF;
                                // Covers the full range of the content document.
                                CharacterProperties cp = rEditDoc.Document.BeginUpdateCharacters(rEditDoc.Document.Range);
                                // Font name and size come from the item's own collection setting,
                                // so items from different collections can receive different fonts
                                // in one run.
                                cp.FontName = item.Report.ReportCollection.ReportCollectionSetting.Font_TextAndHeader_FontName;
                                cp.FontSize = item.Report.ReportCollection.ReportCollectionSetting.Font_TextAndHeader_Size;
                                rEditDoc.Document.EndUpdateCharacters(cp);
                                item.ReportItemContentRTF = rEditDoc.RtfText;

                                // Reset free text RTF content.
                                rEditDoc.RtfText = item.ReportItemFreeTextRTF;
                                // The free text RTF was just loaded into the same server,
                                // replacing the content document, whose result had already been
                                // read back into the item.
                                cp = rEditDoc.Document.BeginUpdateCharacters(rEditDoc.Document.Range);
                                cp.FontName = item.Report.ReportCollection.ReportCollectionSetting.Font_TextAndHeader_FontName;
                                cp.FontSize = item.Report.ReportCollection.ReportCollectionSetting.Font_TextAndHeader_Size;
                                rEditDoc.Document.EndUpdateCharacters(cp);
                                // Writes back the free text RTF; both fields of the item are saved
                                // together by the SaveChanges after the loop.
                                item.ReportItemFreeTextRTF = rEditDoc.RtfText;
                            }

                            // Single save for every processed item; an exception inside the loop
                            // skips it, so no item changes.
                            ent.SaveChanges();
                        }
                    }
                }
                catch (Exception e)
                {
                    // Logs the ids and the exception only; the user gets no message.
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "ResetTextformat failed for FolderID: " + aFolderId.ToString() + " ReportCollectionID: " + aReportCollectionId.ToString() + " ReportID: " + aReportId.ToString() + "ReportItemID: " + aReportItemId.ToString(), e);
                }
            }
        }
        #endregion 

        #region Hyphenation support button handler.
        /// <summary>
        /// Asks for confirmation with a message that matches the chosen scope, then runs the
        /// hyphenation factor update on a worker while a four-step progress dialog is shown.
        /// </summary>
        private void simpleButtonSetHyphenFactor_Click(object sender, EventArgs e)
        {
            string message = string.Empty;

            // Get selected folder.
            Folder selectedFolder = null;
            // With no folder selected the update applies appwide.
            if (gridLookUpEditFolder.EditValue != null)
            {
                selectedFolder = (Folder)gridLookUpEditFolder.EditValue;
            }

            // Get hyphen factor.
            int hyphenFactor = 0;
            if (spinEditHyphenFactor.EditValue != null)
            {
                // If the spin edit value does not parse as an int, TryParse leaves hyphenFactor at
                // 0, and 0 is then used as the new factor.
                int.TryParse(spinEditHyphenFactor.EditValue.ToString(), out hyphenFactor);
            }

            // Get font name.
            string fontName = string.Empty;
            if (textEditHypenFactorFontName.EditValue != null)
            {
                // Lowercased because the SQL compares it with lower(Font_TextAndHeader_FontName),
                // which makes the match case-insensitive: typing ARIAL or Arial both match a
                // stored Arial.
                fontName = textEditHypenFactorFontName.EditValue.ToString().ToLower();
            }

            // Evaluate message to user.
            if (string.IsNullOrWhiteSpace(fontName))
            {
                // Whitespace-only font names count as empty here and also in SetHyphenFactor, so
                // the scope shown to the user agrees with the statement built later.
                if (selectedFolder == null)
                {
                    // Appwide.
                    message = string.Format(ProLocalization.resMan.GetString("SetHyphenFactorForAll"), hyphenFactor);
                }
                else
                {
                    // For Folder
                    message = string.Format(ProLocalization.resMan.GetString("SetHyphenFactorForSelected"), hyphenFactor, selectedFolder.FolderShort);
                }
            }
            else
            {
                // Font-name scope: the localized format receives the factor, the lowercased font
                // name and, for a folder, its short name.
                if (selectedFolder == null)
                {
                    // Appwide, by font name.
                    message = string.Format(ProLocalization.resMan.GetString("SetHyphenFactorForAllByFontName"), hyphenFactor, fontName);
                }
                else
                {
                    // For Folder, by font name.
                    message = string.Format(ProLocalization.resMan.GetString("SetHyphenFactorForSelectedByFontName"), hyphenFactor, fontName, selectedFolder.FolderShort);
                }
            }

            // Display message and start hyphen factor adjustment.
            if (MessageDialog.Show(message, ProLocalization.resMan.GetString("GartetixSupport"), MessageBoxButtons.YesNo, MessageDialogIcon.Question) == DialogResult.Yes)
            {
                using (Entities ent = CurrentState.GetDefaultEntities())
                {
                    // Returns at the worker's await, so the progress dialog opens right after
                    // while the update runs on a thread-pool thread.
                    SetHyphenFactorAsync(RightsManager.UserEnvironment, hyphenFactor, fontName, selectedFolder);

                    // Four steps match the four MessageProgress.Step calls that SetHyphenFactor
                    // makes on a successful run; after an exception fewer steps are made, and the
                    // wrapper hides the dialog anyway.
                    MessageProgress.Show(4, true);
                }
            }
        }

        /// <summary>
        /// Sets the hyphon factor of report collection setting by setting font name (if set).
        /// </summary>
        /// <param name="aEnvironment">Set to current user environment.</param>
        /// <param name="aHyphenFactor">Set to hyphen factor to set.</param>
        /// <param name="aFontName">Set to font name (string or null).</param>
        /// <param name="aFolder">Set to folder or null (for appwide setting).</param>
        private async void SetHyphenFactorAsync(CurrentUserEnvironment aEnvironment, int aHyphenFactor, string aFontName, Folder aFolder)
        {
            await Task.Run(() =>
            {
                this.SetHyphenFactor(aEnvironment, aHyphenFactor, aFontName, aFolder);
            });

            // Runs on the UI thread after the worker, which catches its own errors, so the dialog
            // closes on success and on failure.
            MessageProgress.Hide();
        }

        /// <summary>
        /// Sets the hyphon factor of report collection setting by setting font name (if set).
        /// </summary>
        /// <param name="aEnvironment">Set to current user environment.</param>
        /// <param name="aHyphenFactor">Set to hyphen factor to set.</param>
        /// <param name="aFontName">Set to font name (string or null).</param>
        /// <param name="aFolder">Set to folder or null (for appwide setting).</param>
        private void SetHyphenFactor(CurrentUserEnvironment aEnvironment, int aHyphenFactor, string aFontName, Folder aFolder)
        {
            // Declared outside the try so the catch can log the statement that failed; it is still
            // empty if the failure happened before the statement was built.
            string sql = string.Empty;
            // Kept outside the using block so the finally block can close it.
            System.Data.Common.DbConnection connection = null;
            try
            {
                using (Entities ent = CurrentState.GetDefaultEntities())
                {

                    connection = ent.Database.Connection;
                    // Opens the context's connection only when it is closed, so a connection that
                    // is already open is reused.
                    if (connection.State == System.Data.ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    // A raw command runs the update as one SQL statement instead of loading the
                    // settings as entities.
                    System.Data.Common.DbCommand cmd = connection.CreateCommand();

                    // First of four progress steps; these calls come from the worker thread.
                    MessageProgress.Step();

                    // Create appropriate sql statement.
                    if (aFolder != null)
                    {
                        // For Folder.
                        if (string.IsNullOrWhiteSpace(aFontName))
                        {
                            // Only folder (no font name).
                            sql = string.Format("UPDATE ReportCollectionSettings SET HyphenationFactor = {0} WHERE ReportCollectionSettingID in (select ReportCollectionID from ReportCollections where FolderID = {1})", aHyphenFactor, aFolder.FolderID);
                        }
                        else
                        {
                            // Folder by Font name.
                            sql = string.Format("UPDATE ReportCollectionSettings SET HyphenationFactor = {0} WHERE ReportCollectionSettingID in (select ReportCollectionID from ReportCollections where FolderID = {1}) AND lower(Font_TextAndHeader_FontName) = @FontName", aHyphenFactor, aFolder.FolderID);
                        }
                    }
                    else
                    {
                        // Appwide.
                        if (string.IsNullOrWhiteSpace(aFontName))
                        {
                            // Only AppWide (no font name).
                            sql = string.Format("UPDATE ReportCollectionSettings SET HyphenationFactor = {0}", aHyphenFactor);
                        }
                        else
                        {
                            // Appwide by Font name.
                            sql = string.Format("UPDATE ReportCollectionSettings SET HyphenationFactor = {0} WHERE lower(Font_TextAndHeader_FontName) = @FontName", aHyphenFactor);
                        }
                    }
                    // Second step, once the statement has been built.
                    MessageProgress.Step();

                    // Finalize and run statement.
                    if (connection is System.Data.SqlClient.SqlConnection)
                    {
                        // The parameter class must match the provider: SqlParameter for a SQL
                        // Server connection, SqlCeParameter for any other connection. @FontName is
                        // added in every scope, including the statements that do not reference it.
                        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FontName", aFontName));
                    }
                    else
                    {
                        cmd.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@FontName", aFontName));
                    }
                    // The factor and folder id are formatted into the statement text, while the
                    // font name is passed through the parameter.
                    cmd.CommandText = sql;

                    // Updates all matching rows in one statement; the affected row count is not
                    // used.
                    cmd.ExecuteNonQuery();
                    // If ExecuteNonQuery throws, these cleanup lines are skipped and control goes
                    // straight to the catch.
                    cmd.Parameters.Clear();
                    cmd.Dispose();
                    // Third step, after the update has run.
                    MessageProgress.Step();

                    // Records the update in the work log through the same context, with the
                    // factor, the font name and the folder short name or AppWide.
                    WorkLogger.Instance.Log(aEnvironment, ent, WorkLogModule.ReportCollectionSetting, WorkLogMethod.Update, string.Format("SupportTool: SetHyphenFactor [HyphenFactor: {0} - for FontName: {1} - for Folder: {2}]", aHyphenFactor, aFontName, aFolder != null ? aFolder.FolderShort : "AppWide"));

                }
                // Fourth step, reached only after the context has been disposed without error.
                MessageProgress.Step();
            }
            catch(Exception ex)
            {
                // The log includes the built SQL, which may be empty when the failure happened
                // before it was built.
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, string.Format("Error while setting new HyphenFactor: {0} - for FontName: {1} - for Folder: {2} - with SQL: {3}", aHyphenFactor, aFontName, aFolder != null ? aFolder.FolderShort : "AppWide", sql), ex);
            }
            finally 
            {
                // Closes the connection on success and on failure; the State check leaves alone a
                // connection that never opened.
                if ((connection != null) && (connection.State == System.Data.ConnectionState.Open))
                {
                    connection.Close();
                }

            }
        }
        #endregion 
        #endregion 

        #region Check support button handler.
        /// <summary>
        /// Reports whether the milestone_1 upgrade key exists and, if the user asks, writes all
        /// other table upgrade keys to the log.
        /// </summary>
        private void simpleButtonCheckKeys_Click(object sender, EventArgs e)
        {
            try
            {
                bool milestone1Found = false;
                List<TableUpgrade> tableUpgrades = new List<TableUpgrade>();

                using (Entities ent = CurrentState.GetDefaultEntities())
                {
                    // Loads all TableUpgrades into a list; later changes to this list do not touch
                    // the database.
                    tableUpgrades = ent.TableUpgrades.ToList();
                    if (tableUpgrades.Any(s => s.TableUpgradeKey == "milestone_1"))
                    {
                        // Removes only the first milestone_1 entry from the in-memory list, so the
                        // optional key dump at the end lists the remaining entries.
                        tableUpgrades.Remove(tableUpgrades.First(s => s.TableUpgradeKey == "milestone_1"));
                        milestone1Found = true;
                    }

                    // A work log entry is written for every check, whether or not the key is
                    // found.
                    WorkLogger.Instance.Log(RightsManager.UserEnvironment, ent, WorkLogModule.ReportCollectionSetting, WorkLogMethod.Update, "SupportTool: CheckKeys");
                }

                string message = string.Empty;
                if (milestone1Found)
                {
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, "SupportTool: CheckKeys", "Milestone One found.", null);
                    // The message holds a resource key, which is resolved to localized text when
                    // the dialog is shown.
                    message = "Support_MilestoneOneFound";
                }
                else
                {
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, "SupportTool: CheckKeys", "Milestone One not found.", null);
                    message = "Support_MilestoneOneNotFound";
                }

                MessageDialog.Show(ProLocalization.resMan.GetString(message), ProLocalization.resMan.GetString("GartetixSupport"), MessageBoxButtons.OK, MessageDialogIcon.Information);

                // Asked after the result dialog; only a Yes answer writes the key list.
                if (MessageDialog.Show(ProLocalization.resMan.GetString("Support_PostAllKeysToLog"), ProLocalization.resMan.GetString("GartetixSupport"), MessageBoxButtons.YesNo, MessageDialogIcon.Question) == DialogResult.Yes)
                {
                    // Joins the EntityAndKey of each remaining entry with a vertical bar; an empty
                    // list logs an empty string.
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Info, "SupportTool: CheckKeys", string.Join(" | ", tableUpgrades.Select(s => s.EntityAndKey)), null);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one in the dialogs, is only logged.
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Error during CheckKeys.", ex);
            }
        }
        #endregion 

        #region Xlsx hyphen settings button handler.
        private void checkButtonToggleHyphenationXlsx_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the toggle state into CurrentState.Debug_AlwaysHyphenateXlsx on every change;
            // nothing is saved to the database here.
            CurrentState.Debug_AlwaysHyphenateXlsx = checkButtonToggleHyphenationXlsx.Checked;
        }
        #endregion 

        #region Image compression support button handler.
        /// <summary>
        /// Gathers the same four selected ids as the font reset, logs them, and starts the image
        /// compression job with the progress dialog.
        /// </summary>
        private void simpleButtonCheckImageCompression_Click(object sender, EventArgs e)
        {
            int folderId = 0;
            int collectionId = 0;
            int reportId = 0;
            int reportItemId = 0;

            // Check gridLookUpEdit for Folder.
            object selectedFolder = gridLookUpEditFolder.EditValue;
            if ((selectedFolder != null) && (selectedFolder.GetType() == typeof(Folder)))
            {
                folderId = ((Folder)selectedFolder).FolderID;
            }

            // Check gridLookUpEdit for Report Collection.
            object selectedCollection = gridLookUpEditCollection.EditValue;
            if ((selectedCollection != null) && (selectedCollection.GetType() == typeof(ReportCollection)))
            {
                collectionId = ((ReportCollection)selectedCollection).ReportCollectionID;
            }

            // Check gridLookUpEdit for Report.
            object selectedReport = gridLookUpEditReport.EditValue;
            if ((selectedReport != null) && (selectedReport.GetType() == typeof(Report)))
            {
                reportId = ((Report)selectedReport).ReportID;
            }

            // Check gridLookUpEdit for Report Item.
            object selectedItem = gridLookUpEditItem.EditValue;
            if ((selectedItem != null) && (selectedItem.GetType() == typeof(ReportItem)))
            {
                reportItemId = ((ReportItem)selectedItem).ReportItemID;
            }

            ErrorLogger.StaticLogger.Log(ErrorLogLevel.Debug, this, "CheckAndFixImageCompression starting for FolderID: " + folderId.ToString() + " ReportCollectionID: " + collectionId.ToString() + " ReportID: " + reportId.ToString() + " ReportItemID: " + reportItemId.ToString(), null);
            this.CheckAndFixImageCompressionAsync(folderId, collectionId, reportId, reportItemId);
            MessageProgress.Show(100, true);
        }

        /// <summary>
        /// Starts the async task to check and fix image compression.
        /// Displays the progress dialog during the process.
        /// </summary>
        /// <param name="aFolderId">If higher than 0, this is the FolderID to check/fix.</param>
        /// <param name="aReportCollectionId">If higher than 0, this is the ReportCollectionID to check/fix.</param>
        /// <param name="aReportId">If higher than 0, this is the ReportID to check/fix.</param>
        /// <param name="aReportItemId">If higher than 0, this is the ReportItemID to check/fix.</param>
        private async void CheckAndFixImageCompressionAsync(int aFolderId, int aReportCollectionId, int aReportId, int aReportItemId)
        {
            await Task.Run(() =>
            {
                this.CheckAndFixImageCompressionSync(aFolderId, aReportCollectionId, aReportId, aReportItemId);
            });

            // Closes the progress dialog after the worker returns.
            MessageProgress.Hide();
        }

        /// <summary>
        /// Informs the user that checking and fixing the image compression is currently disabled.
        /// </summary>
        private void CheckAndFixImageCompressionSync(int aFolderId, int aReportCollectionId, int aReportId, int aReportItemId)
        {
            // This is called from the Task.Run worker thread, so the notice is shown on the
            // dialog's UI thread.
            this.SynchronizedInvoke(() => MessageDialog.Show(this, "Function currently disabled!"));
        }
        #endregion 

        #region Applaunch support dialog handler.
        /// <summary>
        /// Replaces Launchvalue flag (AppStartDate) within the settings.
        /// </summary>
        private void dateEditAppLaunchDate_EditValueChanged(object sender, EventArgs e)
        {
            // While _initializing is set, changes to the date editor write nothing.
            if (!_initializing)
            {
                try
                {
                    using (Entities ent = CurrentState.GetDefaultEntities())
                    {
                        // Looks up the one setting identified by category Security, group General
                        // and name LaunchValue; a missing setting is never created here.
                        Setting startTime = ent.Settings.FirstOrDefault(s => s.SettingCategory == "Security" && s.SettingGroup == "General" && s.SettingName == "LaunchValue");
                        if (startTime != null)
                        {
                            // Save
                            startTime.Value = Gartetix.GartetixX.Crypto.StringCipher.Encrypt(dateEditAppLaunchDate.DateTime.ToShortDateString(), Gartetix.GartetixX.Crypto.CryptoTools.GetAppStartDatePassPhrase());
                            // The stored value is the date in the current culture's short date
                            // format, encrypted with the passphrase from CryptoTools and saved
                            // through SettingsManager using this context.
                            SettingsManager.AddOrUpdateSetting(startTime, ent);
                        }
                        else
                        {
                            // Without the setting, the error is logged and the user is warned;
                            // nothing is written.
                            ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "LaunchValue Setting not found.", null);
                            MessageDialog.Show(ProLocalization.resMan.GetString("ErrorCouldNotFindLaunchValue"), ProLocalization.resMan.GetString("GartetixSupport"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures in the lookup, the encryption or the save are logged and shown to
                    // the user as a warning.
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Could not update LaunchValue Setting.", ex);
                    MessageDialog.Show(ProLocalization.resMan.GetString("ErrorCouldNotUpdateLaunchValue"), ProLocalization.resMan.GetString("GartetixSupport"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                }
            }
        }
        #endregion 

        #region Custom Import support dialog handler.
        /// <summary>
        /// Runs custom import.
        /// </summary>
        private void simpleButtonCustomImport_Click(object sender, EventArgs e)
        {
            // Runs only after the user confirms.
            if (MessageDialog.Show(ProLocalization.resMan.GetString("RunCustomImport"), ProLocalization.resMan.GetString("GartetixSupport"), MessageBoxButtons.YesNo, MessageDialogIcon.Question) == DialogResult.Yes)
            {
                // The import targets this dialog's _projectID; the file path, the sheet name and
                // both value options are passed as null.
                int projectId = _projectID;
                string filePath = null;
                string sheetName = null;
                string notSetDefaultWhenValue = null;
                string notSetIfNumber = null;

                // Execute custom import.
                CustomReportItemImportFromExcel import = null;
                try
                {
                    import = new CustomReportItemImportFromExcel();

                    // PerformReportItemImport reports its outcome as a bool: true shows a success
                    // toast and false a warning toast, each for 5000 ms.
                    if (import.PerformReportItemImport(RightsManager.UserEnvironment, projectId, filePath, sheetName, notSetDefaultWhenValue, notSetIfNumber))
                    {
                        MessageNotify.Show(ProLocalization.resMan.GetString("Success"), NotifyType.Success, this, 5000);
                    }
                    else
                    {
                        MessageNotify.Show(ProLocalization.resMan.GetString("OperationWasNotCompletedWithoutErrors"), NotifyType.Warning, this, 5000);
                    }
                }
                catch (Exception ex)
                {
                    // An exception is logged and shown as a modal warning rather than a toast.
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Error during Custom Import.", ex);
                    MessageDialog.Show(ProLocalization.resMan.GetString("OperationWasNotCompletedWithoutErrors"), ProLocalization.resMan.GetString("GartetixSupport"), MessageBoxButtons.OK, MessageDialogIcon.Warning);
                }
                finally
                {
                    // The import object is disposed in every outcome; if the constructor itself
                    // threw, import is still null and this check skips it.
                    if (import != null)
                    {
                        import.Dispose();
                    }
                }
            }
        }
        #endregion 

        #region Base overrides.
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when called with disposing true, not from a
            // finalizer, and the base form then disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion 
    }
}
