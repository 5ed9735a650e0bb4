/*
 * Holds support-tool handlers for an admin dialog, covering two areas. The first is a set of
 * cascading lookups that narrow a folder, report collection, report and report item selection, and
 * that switch the two text-reset buttons on or off. The second is a set of maintenance buttons,
 * each of which asks for confirmation first. Most buttons start an async void helper that runs the
 * work through Task.Run, and then call MessageProgress.Show. The helper returns at its first
 * await, and it calls MessageProgress.Hide once the background work has ended. The localization
 * export fills key-to-five-slot arrays from resource managers and ResX comments, and passes each
 * filled dictionary to LocalizationExport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Message;
using Gartetix.GartetixX.Log;
using System.Resources;
using Gartetix.GartetixX.Constants;
using System.IO;
using Gartetix.GartetixX.Printing;
using System.Globalization;
using System.Collections;
using System.Data.Entity;
using System.Threading.Tasks;

namespace Gartetix.GartetixX.AdminTools
{
    public partial class GartetixSupportDialog : XtraForm
    {
        #region gridLookUpEditReport
        /// <summary>
        /// Runs when the collection lookup changes. A ReportCollection selection clears the report
        /// and item lookups below it and reloads the report list for that collection. The check is
        /// an exact GetType comparison, so an instance of a derived type does not pass it, and only
        /// the button state is updated in that case.
        /// </summary>
        private void gridLookUpEditCollection_EditValueChanged(object sender, EventArgs e)
        {
            var lSelection = gridLookUpEditCollection.EditValue;
            if(lSelection != null && lSelection.GetType() == typeof(ReportCollection))
            {
                //clear dependent environments
                gridLookUpEditItem.EditValue = null;
                // The item list belonged to the previously selected report, so it is dropped here.
                // The report list is replaced on the next line.
                gridLookUpEditItem.Properties.DataSource = null;
                gridLookUpEditReport.EditValue = null;

                // The query runs on the UI thread through the shared _context. ToList materializes
                // the result, so the lookup is bound to a fixed list ordered by ReportCode rather
                // than to a live query.
                gridLookUpEditReport.Properties.DataSource = _context.Reports.Where(s => s.ReportCollectionID == ((ReportCollection)lSelection).ReportCollectionID).OrderBy(s => s.ReportCode).ToList();
            }

            // The reset buttons are enabled while at least one of the four lookups holds a value.
            // Each handler repeats this check, so the button state follows whichever lookup
            // changed last. For example, clearing the collection while a folder is still chosen
            // leaves both buttons enabled.
            if (gridLookUpEditFolder.EditValue != null || gridLookUpEditCollection.EditValue != null || gridLookUpEditReport.EditValue != null || gridLookUpEditItem.EditValue != null)
            {
                simpleButtonResetTextForeColor.Enabled = true;
                simpleButtonResetTextFontAndSize.Enabled = true;
            }
            else
            {
                simpleButtonResetTextForeColor.Enabled = false;
                simpleButtonResetTextFontAndSize.Enabled = false;
            }
        }
        #endregion gridLookUpEditReport


        #region gridLookUpEditItem
        /// <summary>
        /// Runs when the report lookup changes. A Report selection clears the chosen item and
        /// reloads the items of that report, ordered by ReportItemCode. Any other value only
        /// updates the buttons.
        /// </summary>
        private void gridLookUpEditReport_EditValueChanged(object sender, EventArgs e)
        {
            var lSelection = gridLookUpEditReport.EditValue;
            if (lSelection != null && lSelection.GetType() == typeof(Report))
            {
                //clear dependent environments
                gridLookUpEditItem.EditValue = null;

                // The three Include calls load each item's Report, its parent item's Report and
                // its root's Report in the same query, instead of on later access.
                gridLookUpEditItem.Properties.DataSource = _context.ReportItems
                                                                      .Include(s => s.Report)
                                                                      .Include(s => s.ParentReportItem.Report)
                                                                      .Include(s => s.Root.Report)
                                                                      .Where(s => s.ReportID == ((Report)lSelection).ReportID)
                                                                      .OrderBy(s => s.ReportItemCode)
                                                                      .ToList();
            }

            if (gridLookUpEditFolder.EditValue != null || gridLookUpEditCollection.EditValue != null || gridLookUpEditReport.EditValue != null || gridLookUpEditItem.EditValue != null)
            {
                simpleButtonResetTextForeColor.Enabled = true;
                simpleButtonResetTextFontAndSize.Enabled = true;
            }
            else
            {
                simpleButtonResetTextForeColor.Enabled = false;
                simpleButtonResetTextFontAndSize.Enabled = false;
            }
        }

        /// <summary>
        /// An item has no lookups below it, so this handler only recomputes the reset-button state.
        /// </summary>
        private void gridLookUpEditItem_EditValueChanged(object sender, EventArgs e)
        {
            if (gridLookUpEditFolder.EditValue != null || gridLookUpEditCollection.EditValue != null || gridLookUpEditReport.EditValue != null || gridLookUpEditItem.EditValue != null)
            {
                simpleButtonResetTextForeColor.Enabled = true;
                simpleButtonResetTextFontAndSize.Enabled = true;
            }
            else
            {
                simpleButtonResetTextForeColor.Enabled = false;
                simpleButtonResetTextFontAndSize.Enabled = false;
            }

        }
        #endregion gridLookUpEditItem

        private void simpleButtonDoOutstandingFixes_Click(object sender, EventArgs e)
        {
            // Nothing runs unless the user confirms with Yes.
            if (MessageDialog.Show(ProLocalization.resMan.GetString("Support_DoOutstandingFixes"),
                                    ProLocalization.resMan.GetString("GartetixSupport"),
                                    MessageBoxButtons.YesNo,
                                    MessageDialogIcon.Warning) == DialogResult.Yes)
            {
                using (Entities context = CurrentState.GetDefaultEntities())
                {

                    // The progress maximum is the number of non-deleted projects times the number
                    // of entries in LegacyFixesAndUpgradesForProject. For example, 12 projects and
                    // 5 entries give 60 steps.
                    int lProgressMaxValue = context.Projects.Where(p => !p.IsDeleted).Count() * GartetixConstant.LegacyFixesAndUpgradesForProject.Length;
                    // This call is not awaited. It returns at its first await and leaves the fixes
                    // running in the background with this context, and then the progress display
                    // is shown.
                    DoOutstandingFixesAsync(context);
                    MessageProgress.Show(lProgressMaxValue);
                }
            }
        }

        /// <summary>
        /// async void cannot be awaited by the caller; an exception from the background work is
        /// logged here, and Hide runs after the task has completed, failed or not.
        /// </summary>
        private async void DoOutstandingFixesAsync(Entities aContext)
        {
            try
            {
                await Task.Run(() => {
                                        DoOutstandingFixesSync(aContext);
                                    }
                               );
            }
            catch (Exception lEx)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Error while doing the outstanding fixes.", lEx);
            }
            MessageProgress.Hide();
        }

        /// <summary>
        /// Runs on a thread-pool thread. It applies the project fixes and upgrades to every
        /// non-deleted project, one project at a time.
        /// </summary>
        private void DoOutstandingFixesSync(Entities aContext)
        {
            IQueryable<Project> lProjects = aContext.Projects.Where(p => !p.IsDeleted);

            //iterate over all projects from high to low
            List<ErrorCodes> listFixes;
            // The projects are projected to distinct ID and number pairs, sorted by number
            // descending, and materialized with ToList before the loop. The query is therefore
            // complete before the fixes use the same context. For example, numbers 3, 10 and 7 are
            // processed in the order 10, 7, 3.
            foreach (var lProject in lProjects.Select(s => new { ProjectID = s.ProjectID, ProjectNumber = s.ProjectNumber }).Distinct().OrderByDescending(i => i.ProjectNumber).ToList())
            {
                XControllerFixes.ApplyProjectFixesAndUpdates(lProject.ProjectNumber, lProject.ProjectID, aContext, true, out listFixes);
            }
        }

        private void simpleButtonRepairDeletedObjects_Click(object sender, EventArgs e)
        {
            // Nothing runs unless the user confirms with Yes.
            if (MessageDialog.Show(ProLocalization.resMan.GetString("Support_RepairDeletedObjects"),
                                    ProLocalization.resMan.GetString("GartetixSupport"),
                                    MessageBoxButtons.YesNo,
                                    MessageDialogIcon.Warning) == DialogResult.Yes)
            {

                // This call is not awaited, so the progress display opens while the repair runs.
                // The display gets a fixed maximum of 91.
                CheckAndRepairObjectsWithIsDeletedStateAsync(RightsManager.UserEnvironment);
                MessageProgress.Show(91);
            }
        }
        
        /// <summary>
        /// This wrapper has no try/catch of its own. The worker catches and logs its own
        /// exceptions, so the continuation still reaches Hide when the repair fails inside it.
        /// </summary>
        private async void CheckAndRepairObjectsWithIsDeletedStateAsync(CurrentUserEnvironment aEnvironment)
        {
            await Task.Run(() => {
                                CheckAndRepairObjectsWithIsDeletedState(aEnvironment); 
                                }
                           );
            MessageProgress.Hide();
        }

        /// <summary>
        /// Opens its own context on the background thread and removes orphaned objects, using the
        /// variant that matches the configured database type.
        /// </summary>
        private void CheckAndRepairObjectsWithIsDeletedState(CurrentUserEnvironment aEnvironment)
        {
            Entities lContext; 

            try
            {
                using (lContext = CurrentState.GetDefaultEntities())
                {
                    // A SQL CE 4 database gets its own cleanup routine. Every other database type
                    // uses the general routine.
                    if (Coop.Coop.Instance.GartetixXDatabaseType == Coop.Coop.GartetixDatabases.SqlCE4)
                    {
                        // The cleanup reads RightsManager.UserEnvironment directly, while the work
                        // log below uses the aEnvironment parameter. The click handler passes the
                        // same object for both.
                        XControllerCleanDatabase.DeleteOrphans_SQLCE(RightsManager.UserEnvironment, true, lContext);
                    }
                    else
                    {
                        XControllerCleanDatabase.DeleteOrphans(RightsManager.UserEnvironment, true, lContext);
                    }

                    // The work log entry is written only if the cleanup returned without throwing.
                    WorkLogger.Instance.Log(aEnvironment, lContext, WorkLogModule.AdminTools, WorkLogMethod.SpecialOperation, "SupportTool: CheckAndRepairObjectsWithIsDeletedState");
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed here, so the async wrapper always goes on to
                // hide the progress display.
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Error while checking for objects that have 'isDeleted' set and repairing the database", ex);
            }   
        }


        private void simpleButtonResetLanguageForUser_Click(object sender, EventArgs e)
        {
            if (MessageDialog.Show(ProLocalization.resMan.GetString("Support_ResetLanguageByUserIdQuest"),
                                    ProLocalization.resMan.GetString("GartetixSupport"),
                                    MessageBoxButtons.YesNo,
                                    MessageDialogIcon.Warning) == DialogResult.Yes)
            {
                // Unlike the other buttons, this reset runs synchronously on the UI thread and
                // shows no progress display.
                using (Entities context = CurrentState.GetDefaultEntities())
                {
                    XControllerFixes.ResetLanguageByUserId(context, false); //-> Hier ist nicht der User des Admin Tools gemeint, sondern der User dessen ID in der userEnvironmentHistory unterm aktiven Projekt gesetzt ist. daher "false".
                }
            }
        }

        private void simpleButtonRemoveUpgradeKey_Click(object sender, EventArgs e)
        {
            // Nothing happens while no upgrade key is selected. The button is also disabled in
            // that state.
            if (gridLookUpEditUpgradeKey.EditValue != null)
            {
                string lKeyToRemove = gridLookUpEditUpgradeKey.EditValue.ToString();
                // The selected key is inserted into the localized confirmation text through its
                // format placeholder.
                if (MessageDialog.Show(string.Format(ProLocalization.resMan.GetString("Support_RemoveTableUpgradeKey"), lKeyToRemove),
                                        ProLocalization.resMan.GetString("GartetixSupport"),
                                        MessageBoxButtons.YesNo,
                                        MessageDialogIcon.Warning) == DialogResult.Yes)
                {
                    RemoveUpgradeKeyAsync(RightsManager.UserEnvironment, lKeyToRemove); 
                    // This progress display gets a localized message instead of a step count.
                    MessageProgress.Show(ProLocalization.resMan.GetString("RemovingUpgradeKeys"));
                }
            }
        }


        private async void RemoveUpgradeKeyAsync(CurrentUserEnvironment aEnvironment, string aKeyToRemove)
        {
            await Task.Run(() => {
                                    RemoveUpgradeKey(aEnvironment, aKeyToRemove);
                                }
                           );
            MessageProgress.Hide();
        }


        /// <summary>
        /// Deletes every TableUpgrades row whose key equals aKeyToRemove, which may be none, one or
        /// several rows. It commits the deletion and then writes a work log entry.
        /// </summary>
        private void RemoveUpgradeKey(CurrentUserEnvironment aEnvironment, string aKeyToRemove)
        {
            Entities lContext;
            try
            {
                using (lContext = CurrentState.GetDefaultEntities())
                {
                    // If no row matches, RemoveRange gets an empty set and SaveChanges writes
                    // nothing, but the work log entry below is still written.
                    lContext.TableUpgrades.RemoveRange(lContext.TableUpgrades.Where(p => p.TableUpgradeKey == aKeyToRemove));
                    lContext.SaveChanges();
                    WorkLogger.Instance.Log(aEnvironment, lContext, WorkLogModule.AdminTools, WorkLogMethod.SpecialOperation, $"SupportTool: RemoveUpgradeKey: {aKeyToRemove}");

                }
            }
            catch (Exception ex)
            {
                // The failure is logged through the environment passed in rather than the static
                // logger. The exception is swallowed, so the wrapper still hides the progress
                // display.
                aEnvironment.Log(ErrorLogLevel.Error, this, $"Error while removing TableUpgradeKey: {aKeyToRemove}", ex);
            }
        }

    #region gridLookUpEdit1View

        private void gridLookUpEdit1View_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Null or blank values keep their default display text.
            if (e.Value != null && !string.IsNullOrWhiteSpace(e.Value.ToString()))
            {
                // The display text is looked up under the key "SupportTool" followed by the raw
                // value. For example, the value "Abc" is looked up as "SupportToolAbc".
                e.DisplayText = ProLocalization.resMan.GetString("SupportTool" + e.Value.ToString());
            }

        }

        #endregion gridLookUpEdit1View
                                     
        private void gridLookUpEditUpgradeKey_EditValueChanged(object sender, EventArgs e)
        {
            // The remove button is enabled only for a non-blank key. The same check guards the
            // click handler.
            if (gridLookUpEditUpgradeKey.EditValue != null && !string.IsNullOrWhiteSpace(gridLookUpEditUpgradeKey.EditValue.ToString()))
            {
                simpleButtonRemoveUpgradeKey.Enabled = true;
            }
            else
            {
                simpleButtonRemoveUpgradeKey.Enabled = false;
            }
        }

        /// <summary>
        /// Exports the Language and ErrorLanguage resources. With no date chosen, every key is
        /// exported. With a date chosen, only keys whose ResX comment parses as a date on or after
        /// that date are exported. Each non-empty result is then written by a background export.
        /// </summary>
        private void simpleButtonExportLocalization_Click(object sender, EventArgs e)
        {
            if (MessageDialog.Show(ProLocalization.resMan.GetString("Support_ExportAllLocalizations"),
                                    ProLocalization.resMan.GetString("GartetixSupport"),
                                    MessageBoxButtons.YesNo,
                                    MessageDialogIcon.Warning) == DialogResult.Yes)
            {
                // Each value array has five slots. Indexes 0 to 3 follow the order of
                // lCultureInfos (en, de, it-IT, fr), and index 4 holds the change-date text taken
                // from the ResX comment.
                Dictionary<string, string[]> lResourceDictionary = new Dictionary<string, string[]>();
                Dictionary<string, string[]> lResourceDictionaryError = new Dictionary<string, string[]>();

                CultureInfo lCultureEn = new CultureInfo("en");
                CultureInfo lCultureDe = new CultureInfo("de");
                CultureInfo lCultureIT = new CultureInfo("it-IT");
                CultureInfo lCultureFr = new CultureInfo("fr");

                // The order of this array fixes which slot each culture fills, and slot 0
                // (English) is the reference for the comparisons further down.
                CultureInfo[] lCultureInfos = new[] { lCultureEn, lCultureDe, lCultureIT, lCultureFr };

                try
                {
                    //to keep a chronical history of changes
                    //resource files
                    string lResXFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Language.resx");

                    Dictionary<string, string> lResxDictionary = new Dictionary<string, string>();
                    if (File.Exists(lResXFileName))
                    {
                        using (ResXResourceReader resourceReader = new ResXResourceReader(lResXFileName))
                        {
                            // With UseResXDataNodes set to true, the reader returns ResXDataNode
                            // values, which makes the Comment of each node readable.
                            resourceReader.UseResXDataNodes = true;
                            foreach (DictionaryEntry resourceEntry in resourceReader)
                            {
                                ResXDataNode resourceNode = (ResXDataNode)resourceEntry.Value;
                                // Add throws on a duplicate node name. That exception goes to the
                                // catch below and stops building both dictionaries, and whatever
                                // was added up to that point is still exported.
                                lResxDictionary.Add(resourceNode.Name, resourceNode.Comment);
                            }
                        }
                    }
                    else
                    {
                        // A missing file only produces a warning. The comment dictionary stays
                        // empty and the export goes on without change dates.
                        MessageDialog.Show(string.Format(ProLocalization.resMan.GetString("Support_LocalizationExportResxMissing"), "Language.resx"),
                                    ProLocalization.resMan.GetString("GartetixSupport"),
                                    MessageBoxButtons.OK,
                                    MessageDialogIcon.Warning);
                    }

                    //resource files
                    lResXFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ErrorLanguage.resx");

                    Dictionary<string, string> lResxDictionaryError = new Dictionary<string, string>();
                    // The error resources follow the same steps with their own file and
                    // dictionary.
                    if (File.Exists(lResXFileName))
                    {
                        using (ResXResourceReader resourceReader = new ResXResourceReader(lResXFileName))
                        {
                            resourceReader.UseResXDataNodes = true;
                            foreach (DictionaryEntry resourceEntry in resourceReader)
                            {
                                ResXDataNode resourceNode = (ResXDataNode)resourceEntry.Value;
                                lResxDictionaryError.Add(resourceNode.Name, resourceNode.Comment);
                            }
                        }
                    }
                    else
                    {
                        MessageDialog.Show(string.Format(ProLocalization.resMan.GetString("Support_LocalizationExportResxMissing"), "ErrorLanguage.resx"),
                                    ProLocalization.resMan.GetString("GartetixSupport"),
                                    MessageBoxButtons.OK,
                                    MessageDialogIcon.Warning);
                    }

                    //Build Dictionary all:
                    if (dateEditLocalization.EditValue == null)
                    {

                        for (int i = 0; i < lCultureInfos.Length; i++)
                        {
                            // GetResourceSet is called with createIfNotExists and tryParents both
                            // true. A culture without its own resource set therefore yields its
                            // parent or neutral values, so that slot can repeat the English text.
                            foreach (DictionaryEntry lResourceObject in ProLocalization.resMan.GetResourceSet(lCultureInfos[i], true, true))
                            {
                                // These five keys are left out of the Language export. The
                                // ErrorLanguage loop below excludes no keys.
                                if (lResourceObject.Key.ToString() != "CityListAustria" && lResourceObject.Key.ToString() != "CityListGermany"
                                 && lResourceObject.Key.ToString() != "customCultures" && lResourceObject.Key.ToString() != "en" && lResourceObject.Key.ToString() != "stateslist")
                                {
                                    // The first culture that meets a key creates its array, and
                                    // later cultures fill their own slot. A key found only in the
                                    // German set leaves slot 0 null.
                                    if (!lResourceDictionary.ContainsKey(lResourceObject.Key.ToString()))
                                    {
                                        lResourceDictionary.Add(lResourceObject.Key.ToString(), new string[5]);
                                    }

                                    string[] lValues = lResourceDictionary[lResourceObject.Key.ToString()];
                                    lValues[i] = lResourceObject.Value.ToString();
                                    lResourceDictionary[lResourceObject.Key.ToString()] = lValues;

                                    //Hole Changedate, wenn sie im GartetixX-Veseichnis, falls ein Eintrag ist.
                                    if (lResxDictionary != null && i == 0)
                                    {
                                        // The change date is taken only in the English pass (i ==
                                        // 0), so it is attached only to keys present in the
                                        // English set. A null comment becomes an empty string.
                                        if (lResxDictionary.ContainsKey(lResourceObject.Key.ToString()))
                                            lValues[4] = lResxDictionary[lResourceObject.Key.ToString()] != null ? lResxDictionary[lResourceObject.Key.ToString()] : String.Empty;
                                    }
                                }
                            }
                        }

                        for (int i = 0; i < lCultureInfos.Length; i++)
                        {
                            // Collects every error resource key across the four cultures, with the
                            // same slot layout and the same English-pass change date as the
                            // Language loop.
                            foreach (DictionaryEntry lResourceObject in ProLocalization.resManError.GetResourceSet(lCultureInfos[i], true, true))
                            {
                                if (!lResourceDictionaryError.ContainsKey(lResourceObject.Key.ToString()))
                                {
                                    lResourceDictionaryError.Add(lResourceObject.Key.ToString(), new string[5]);
                                }

                                string[] lValues = lResourceDictionaryError[lResourceObject.Key.ToString()];
                                lValues[i] = lResourceObject.Value.ToString();
                                lResourceDictionaryError[lResourceObject.Key.ToString()] = lValues;

                                //Hole Changedate, wenn sie im GartetixX-Veseichnis, falls ein Eintrag ist.
                                if (lResxDictionaryError != null && i == 0)
                                {
                                    if (lResxDictionaryError.ContainsKey(lResourceObject.Key.ToString()))
                                        lValues[4] = lResxDictionaryError[lResourceObject.Key.ToString()] != null ? lResxDictionaryError[lResourceObject.Key.ToString()] : String.Empty;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only the date part chosen in the editor is used as the lower bound.
                        // Entries whose comment does not parse as a date under the current culture
                        // are skipped.
                        DateTime lDateTime = dateEditLocalization.DateTime;

                        if (lResxDictionary != null)
                        {
                            foreach (var lResourceObject in lResxDictionary)
                            {
                                if (DateTime.TryParse(lResourceObject.Value, out DateTime lChangeDateTime))
                                {
                                    // A Compare result of 0 or more includes entries changed
                                    // exactly at the chosen date as well as those changed later.
                                    if (DateTime.Compare(lChangeDateTime, lDateTime) >= 0)
                                    {
                                        KeyValuePair<string, string[]> lNewKVPair = new KeyValuePair<string, string[]>(lResourceObject.Key, new string[5]);
                                        // English is stored in full. Each other culture keeps its
                                        // text only when it differs from the English text and is
                                        // otherwise stored as an empty string. For example, if
                                        // German returns the same text as English, slot 1 is
                                        // exported as "".
                                        lNewKVPair.Value[0] = ProLocalization.resMan.GetString(lResourceObject.Key, lCultureInfos[0]);
                                        lNewKVPair.Value[1] = ProLocalization.resMan.GetString(lResourceObject.Key, lCultureInfos[1]) != lNewKVPair.Value[0] ? ProLocalization.resMan.GetString(lResourceObject.Key, lCultureInfos[1]) : String.Empty;
                                        lNewKVPair.Value[2] = ProLocalization.resMan.GetString(lResourceObject.Key, lCultureInfos[2]) != lNewKVPair.Value[0] ? ProLocalization.resMan.GetString(lResourceObject.Key, lCultureInfos[2]) : String.Empty;
                                        lNewKVPair.Value[3] = ProLocalization.resMan.GetString(lResourceObject.Key, lCultureInfos[3]) != lNewKVPair.Value[0] ? ProLocalization.resMan.GetString(lResourceObject.Key, lCultureInfos[3]) : String.Empty;
                                        lNewKVPair.Value[4] = lResourceObject.Value;
                                        // The keys come from a dictionary, so they are unique and
                                        // this Add cannot collide.
                                        lResourceDictionary.Add(lNewKVPair.Key, lNewKVPair.Value);
                                    }
                                }
                            }
                        }

                        if (lResxDictionaryError != null)
                        {
                            foreach (var lResourceObject in lResxDictionaryError)
                            {
                                if (DateTime.TryParse(lResourceObject.Value, out DateTime lChangeDateTime))
                                {
                                    if (DateTime.Compare(lChangeDateTime, lDateTime) >= 0)
                                    {
                                        KeyValuePair<string, string[]> lNewKVPair = new KeyValuePair<string, string[]>(lResourceObject.Key, new string[5]);
                                        // Same rule as above, applied to the error resource
                                        // manager: English is stored in full and identical
                                        // translations become empty strings.
                                        lNewKVPair.Value[0] = ProLocalization.resManError.GetString(lResourceObject.Key, lCultureInfos[0]);
                                        lNewKVPair.Value[1] = ProLocalization.resManError.GetString(lResourceObject.Key, lCultureInfos[1]) != lNewKVPair.Value[0] ? ProLocalization.resManError.GetString(lResourceObject.Key, lCultureInfos[1]) : String.Empty;
                                        lNewKVPair.Value[2] = ProLocalization.resManError.GetString(lResourceObject.Key, lCultureInfos[2]) != lNewKVPair.Value[0] ? ProLocalization.resManError.GetString(lResourceObject.Key, lCultureInfos[2]) : String.Empty;
                                        lNewKVPair.Value[3] = ProLocalization.resManError.GetString(lResourceObject.Key, lCultureInfos[3]) != lNewKVPair.Value[0] ? ProLocalization.resManError.GetString(lResourceObject.Key, lCultureInfos[3]) : String.Empty;
                                        lNewKVPair.Value[4] = lResourceObject.Value;
                                        lResourceDictionaryError.Add(lNewKVPair.Key, lNewKVPair.Value);
                                    }

                                }
                            }
                        }

                    }
                }
                catch (Exception lEx)
                {
                    // The exception is logged and not rethrown, so whatever was collected before
                    // the failure is still checked and exported below.
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, "Error while creating Resource Dictionary.", lEx);
                }

                if (lResourceDictionary != null && lResourceDictionary.Any())
                {
                    // Each non-empty dictionary starts its own background export, followed by a
                    // progress display whose maximum is its entry count.
                    ExportLocalizationAsync(lResourceDictionary, "Language");
                    MessageProgress.Show(lResourceDictionary.Count);
                }
                else
                {
                    // An empty result shows a warning naming the resource set instead of starting
                    // an export.
                    MessageDialog.Show(string.Format(ProLocalization.resMan.GetString("Support_NoLocalizationDataExportedFor"), "Language"),
                                    ProLocalization.resMan.GetString("GartetixSupport"),
                                    MessageBoxButtons.OK,
                                    MessageDialogIcon.Warning);
                }

                if (lResourceDictionaryError != null && lResourceDictionaryError.Any())
                {
                    ExportLocalizationAsync(lResourceDictionaryError, "ErrorLanguage");
                    MessageProgress.Show(lResourceDictionaryError.Count);
                }
                else
                {
                    MessageDialog.Show(string.Format(ProLocalization.resMan.GetString("Support_NoLocalizationDataExportedFor"), "ErrorLanguage"),
                                    ProLocalization.resMan.GetString("GartetixSupport"),
                                    MessageBoxButtons.OK,
                                    MessageDialogIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Runs one export on a thread-pool thread. Any exception from it is logged here, and the
        /// progress display is hidden whether the export succeeded or not.
        /// </summary>
        private async void ExportLocalizationAsync(Dictionary<string, string[]> aResourceDictionary, string aName)
        {
            try
            {
                await Task.Run(() => {
                                        ExportLocalizationSync(aResourceDictionary, aName);
                                    }
                               );
            }
            catch (Exception lEx)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, this, $"Error while exporting the localization {aName}.", lEx);
            }
            MessageProgress.Hide();
        }

        private void ExportLocalizationSync(Dictionary<string, string[]> aResourceDictionary, string aName)
        {
            // The export is done entirely by the LocalizationExport constructor. The created
            // instance is not kept.
            new LocalizationExport(aResourceDictionary, aName);
        }

        private void gridLookUpEditViewTableUpgradeKey_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The cell text is looked up under "Support_RemoveTableUpgradeKey_" followed by the
            // cell value. A null cell value adds nothing to that prefix, because concatenating
            // null yields an empty string.
            e.DisplayText = ProLocalization.resMan.GetString("Support_RemoveTableUpgradeKey_" + e.CellValue?.ToString());
        }

        private void simpleButtonRemoveDuplicateCompanies_Click(object sender, EventArgs e)
        {
            // The merge returns at its first await, and then the progress display opens with a
            // fixed maximum of 100.
            MergeCompanyProjectDataDuplicates();
            MessageProgress.Show(100);
        }

        private async void MergeCompanyProjectDataDuplicates()
        {
            // The merge is limited to the dialog's _projectID and uses the current user
            // environment. The progress display is hidden once the task ends.
            await Task.Run(() => { XControllerCleanDatabase.MergeCompanyProjectDataDuplicates(RightsManager.UserEnvironment, _projectID, true); });
            MessageProgress.Hide();
        }

        private void simpleButtonResetTextForeColor_Click(object sender, EventArgs e)
        {
            // Each lookup that is empty or holds a value of another type contributes 0. For
            // example, choosing only a report with ID 42 passes the values 0, 0, 42, 0.
            int folderID = 0;
            var lSelection = gridLookUpEditFolder.EditValue;
            if (lSelection != null && lSelection.GetType() == typeof(Folder))
            {
                folderID = ((Folder)lSelection).FolderID;
            }

            int reportCollectionID = 0;
            var lSelectionCollection = gridLookUpEditCollection.EditValue;
            if (lSelectionCollection != null && lSelectionCollection.GetType() == typeof(ReportCollection))
            {
                reportCollectionID = ((ReportCollection)lSelectionCollection).ReportCollectionID;
            }

            int reportID = 0;
            var lSelectionReport = gridLookUpEditReport.EditValue;
            if (lSelectionReport != null && lSelectionReport.GetType() == typeof(Report))
            {
                reportID = ((Report)lSelectionReport).ReportID;
            }

            int reportItemID = 0;
            var lSelectionReportItem = gridLookUpEditItem.EditValue;
            if (lSelectionReportItem != null && lSelectionReportItem.GetType() == typeof(ReportItem))
            {
                reportItemID = ((ReportItem)lSelectionReportItem).ReportItemID;
            }
            // The four IDs are logged at Debug level before the reset starts, so the scope the
            // reset worked on can be traced later.
            ErrorLogger.StaticLogger.Log(ErrorLogLevel.Debug, this, "ResetTextformat starting for FolderID: "+
                folderID.ToString() + " ReportCollectionID: "+
                reportCollectionID.ToString() + " ReportID: "+
                reportID.ToString() + " ReportItemID: "+
                reportItemID.ToString());
            // This call is not awaited, so the progress display with a maximum of 100 opens while
            // the reset runs.
            ResetTextForeColorAsync(folderID, reportCollectionID, reportID, reportItemID);
            MessageProgress.Show(100);
        }
    }
}
