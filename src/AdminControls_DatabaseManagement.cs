/*
 * Hosts a ribbon-driven panel that shows and edits which database the application connects to: a
 * Microsoft SQL Server connection or a folder holding a SQL Compact Edition file. It can also
 * start a database clean-up. The constructor loads the stored settings (LoadData, LoadDataByType),
 * copies them into the editors (FillControls) and decides which ribbon groups and layout groups
 * show (SetVisibility); ChangeDatabaseType, ResetControl and SaveChanges repeat that same load,
 * fill and show sequence. The shared flag _connectionIsBeingEdited drives the cycle: the edit
 * buttons set it after AskForPermission, SetVisibility then unlocks the editors and shows
 * Confirm/Cancel, and a successful save or a discard clears it. Saving writes either an encrypted
 * connection string or the sdf folder, first making a per-day backup copy of an existing file it
 * is about to change.
 */
using DevExpress.XtraLayout.Utils;
using Microsoft.Data.SqlClient;
using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Gartetix.GartetixX.Crypto;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Message;
using Gartetix.GartetixX.Tools;
using Gartetix.GartetixX.Localization;

namespace Gartetix.GartetixX.AdminTools
{
    public partial class AdminControls_DatabaseManagement : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Selected database type. It starts as NotSelected, is read from the ini by LoadData, and
        /// is changed by ChangeDatabaseType only after LoadDataByType succeeds for the new type.
        /// FillControls, SetVisibility, SaveChanges and the connection checks all switch on it.
        /// </summary>
        private ServerType _serverType = ServerType.NotSelected;
        /// <summary>
        /// Reads the four SQL Server editors as (host, database, user, password), so it reflects
        /// unsaved edits rather than the stored connection string. A null EditValue becomes an
        /// empty string. Each access builds a new tuple from the editors, so callers that take
        /// Item1 to Item4 separately read the editors four times.
        /// </summary>
        public Tuple<string, string, string, string> GetCurrentConnectionInfo
        {

            get
            {
                var lMsSqlHost =
                    textEditMsSqlServer.EditValue != null ? textEditMsSqlServer.EditValue.ToString() : string.Empty;

                var lMsSqlDatabase =
                    textEditMsSqlDatabase.EditValue != null ? textEditMsSqlDatabase.EditValue.ToString() : string.Empty;

                var lMsSqlUser =
                    textEditMsSqlUser.EditValue != null ? textEditMsSqlUser.EditValue.ToString() : string.Empty;

                var lMsSqlPassword =
                    textEditMsSqlPassword.EditValue != null ? textEditMsSqlPassword.EditValue.ToString() : string.Empty;

                return new Tuple<string, string, string, string>(lMsSqlHost, lMsSqlDatabase, lMsSqlUser, lMsSqlPassword);

            }
        }

        private readonly Func<DatabaseAvailability, bool> _setDatabaseIcon;

        /// <summary>
        /// Holds the folder that contains the sdf file, not the file itself. LoadDataByType keeps
        /// it only when Directory.Exists is true, the file dialog stores Path.GetDirectoryName of
        /// the chosen file, and OpenFolder opens it. It is empty when no folder is known.
        /// </summary>
        private string _fileDatabasePath = string.Empty;
        /// <summary>
        /// Holds the decrypted and cleaned SQL Server connection string read from the connection
        /// file, which FillControls splits into the four editors. When the file is missing it keeps
        /// the value last loaded.
        /// </summary>
        private string _sqlConnectionstring = string.Empty;

        /// <summary>
        /// Set by the constructor for initial database setup. It forces edit mode in LoadData,
        /// hides the database actions and tolerates load errors. When saving, it skips the work-log
        /// entries and change notices, and it offers a restart after a successful save.
        /// </summary>
        private bool _firstTimeSetup;
        /// <summary>
        /// True from the moment the user may change the connection until the change is saved or
        /// discarded. While it is true, AskForPermission no longer prompts, SetVisibility unlocks
        /// the editors and shows the Confirm/Cancel group, and CheckForUnsavedChanges asks before
        /// the panel is left.
        /// </summary>
        private bool _connectionIsBeingEdited;
        /// <summary>
        /// Set around programmatic writes to the sdf path editor, so that its EditValueChanging
        /// handler does not copy the value back into _fileDatabasePath.
        /// </summary>
        private bool _updating;
        /// <summary>
        /// Holds the outcome of the background clean-up. CleanDatabase resets it to false and
        /// CleanDatabaseTask sets it from RemoveAllDeletedData.
        /// </summary>
        private bool _asyncReturnValue;
        /// <summary>
        /// Holds the version and the latest migration name shown in the status bar. Both start as
        /// the localized NotRecognized text and are replaced by GetDatabaseVersionAndMigration,
        /// which also returns NotRecognized for any value it could not read.
        /// </summary>
        private Tuple<string, string> _versionAndMigration = new Tuple<string, string>(ProLocalization.resMan.GetString("NotRecognized"), ProLocalization.resMan.GetString("NotRecognized"));

        /// <summary>
        /// The order of calls matters. _firstTimeSetup must be set before LoadData, which reads it,
        /// and LoadData must run before FillControls and SetVisibility, which switch on the
        /// _serverType and the flags it sets. LoadData ends the process when the arguments or the
        /// ini folder are missing, so a failing start never returns from here.
        /// </summary>
        public AdminControls_DatabaseManagement(Func<DatabaseAvailability, bool> aSetDatabaseIcon, bool aDatabaseInitiationMode)
        {
            InitializeComponent();
            // Runs before LoadData, so the status bar captions first show the NotRecognized
            // defaults; FillControls overwrites them once the database has been queried.
            InitializeLanguage();

            _setDatabaseIcon = aSetDatabaseIcon;
            _firstTimeSetup = aDatabaseInitiationMode;

            LoadData();
            FillControls();
            SetVisibility();
            InitializeLicence();
            SetRights();
        }

        /// <summary>
        /// Replaces the designer captions with localized texts. Field labels get a trailing colon
        /// here, and the NullValuePrompt texts appear in the SQL Server and path editors while
        /// those editors are empty.
        /// </summary>
        private void InitializeLanguage()
        {
            this.ribbonPageDatabaseManagement.Text = ProLocalization.resMan.GetString("DatabaseManagement");
            this.ribbonPageGroupDatabaseManagement.Text = ProLocalization.resMan.GetString("Database");
            this.barButtonItemChangeDatabaseType.Caption = ProLocalization.resMan.GetString("DatabaseType");
            this.barButtonItemTestDbConnection.Caption = ProLocalization.resMan.GetString("TestConnection");
            this.barButtonItemMsSql.Caption = ProLocalization.resMan.GetString("MicrosoftSQLServer");
            this.barButtonItemSqlCe.Caption = ProLocalization.resMan.GetString("SQLCompactEdition");
            this.ribbonPageGroupSqlCe.Text = ProLocalization.resMan.GetString("SQLCE");
            this.barButtonItemSqlCeFindDatabase.Caption = ProLocalization.resMan.GetString("FindDatabase");
            this.barButtonItemSqlCeEnterPathManually.Caption = ProLocalization.resMan.GetString("EnterDBPathManually");
            this.barButtonItemSqlCeOpenDBFolder.Caption = ProLocalization.resMan.GetString("OpenDBFolder");
            this.ribbonPageGroupMsSql.Text = ProLocalization.resMan.GetString("MSSQL");
            this.barButtonItemMsSqlEditConnection.Caption = ProLocalization.resMan.GetString("EditConnection");
            this.ribbonPageGroupDatabaseActions.Text = ProLocalization.resMan.GetString("Actions");
            this.barButtonItemCleanDatabase.Caption = ProLocalization.resMan.GetString("CleanUpDatabase");
            this.ribbonPageGroupData.Text = ProLocalization.resMan.GetString("Data");
            this.barButtonItemCancel.Caption = ProLocalization.resMan.GetString("DiscardChanges");
            this.barButtonItemConfirm.Caption = ProLocalization.resMan.GetString("AcceptChanges");
            this.layoutControlItemSqlCeDatabasePath.Text = $"{ProLocalization.resMan.GetString("DatabasePath")}:";
            this.layoutControlGroupMsSqlDbInfo.Text = ProLocalization.resMan.GetString("DatabaseConnection");
            this.layoutControlItemMsSqlServer.Text = $"{ProLocalization.resMan.GetString("Server")}:";
            this.layoutControlItemMsSqlDatabase.Text = $"{ProLocalization.resMan.GetString("Database")}:";
            this.layoutControlItemMsSqlUser.Text = $"{ProLocalization.resMan.GetString("User")}:";
            this.layoutControlItemMsSqlPassword.Text = $"{ProLocalization.resMan.GetString("Password")}:";
            this.barStaticItemDatabaseVersion.Caption = $"{ProLocalization.resMan.GetString("DatabaseVersion")}: {_versionAndMigration.Item1}";
            this.barStaticItemDatabaseMigration.Caption = $"{ProLocalization.resMan.GetString("DatabaseMigration")}: {_versionAndMigration.Item2}";
            textEditSqlCeDatabasePath.Properties.NullValuePrompt = $"{ProLocalization.resMan.GetString("PathToGartetixSdf")}";
            textEditMsSqlServer.Properties.NullValuePrompt = $"{ProLocalization.resMan.GetString("MicrosoftSqlServerName")}...";
            textEditMsSqlDatabase.Properties.NullValuePrompt = $"{ProLocalization.resMan.GetString("DatabaseName")}...";
            textEditMsSqlUser.Properties.NullValuePrompt = $"{ProLocalization.resMan.GetString("SqlGartetixUser")}...";
            textEditMsSqlPassword.Properties.NullValuePrompt = $"{ProLocalization.resMan.GetString("SqlGartetixUserPassword")}...";

            this.simpleButtonCopyPass.Text = ProLocalization.resMan.GetString("CopyPasswordToClipboard");

        }

        private void InitializeLicence()
        {

        }

        private void SetRights()
        {


        }

        /// <summary>
        /// Returns whether the caller may leave this panel. With no edit in progress it returns
        /// true at once. Otherwise Yes saves through SaveChanges without refreshing the controls,
        /// because the panel is being left, and returns the save result; No drops the edit and
        /// returns true; Cancel returns false.
        /// </summary>
        public bool CheckForUnsavedChanges(CurrentUserEnvironment aEnvironment)
        {
            bool lReturnValue = true;

            if (_connectionIsBeingEdited)
            {
                var lResult = MessageDialog.Show($"{ProLocalization.resMan.GetString("UnsavedChangesInDatabaseConnection")}",
                $"{ProLocalization.resMan.GetString("UnsavedChanges")}", MessageBoxButtons.YesNoCancel, MessageDialogIcon.Exclamation);

                if (lResult == DialogResult.Yes)
                {
                    // SaveChanges asks its own save question. Answering No or Cancel there returns
                    // true without saving and leaves _connectionIsBeingEdited set.
                    lReturnValue = SaveChanges(aEnvironment, false);
                }
                else if (lResult == DialogResult.No)
                {
                    lReturnValue = true;
                    _connectionIsBeingEdited = false;
                }
                else
                {
                    lReturnValue = false;
                }
            }
            return lReturnValue;
        }

        public void SetFocus()
        {
            this.textEditSqlCeDatabasePath.Focus();
        }

        /// <summary>
        /// Reads the stored database type and its settings into the fields but does not touch the
        /// editors; FillControls does that. Any false result ends the process through
        /// Environment.Exit(0), so callers such as ChangeDatabaseType and ResetControl can close
        /// the application when the stored settings are unusable.
        /// </summary>
        public void LoadData()
        {
            bool lResult = true;

            // The parsed options are discarded; only whether parsing succeeded decides the path
            // taken.
            if (IniTools.ParseArgumentsToCommandLineOptions(out _))
            {
                if (Directory.Exists(IniTools.DbIniPath))
                {
                    _serverType = DataStore.GetDatabaseTypeFromIniFile();
                    lResult = LoadDataByType(_serverType);

                    // During initial setup, load failures are ignored and edit mode starts at
                    // once. The user can then enter a connection instead of the application
                    // closing.
                    if (_firstTimeSetup)
                    {
                        _connectionIsBeingEdited = true;

                        lResult = true;
                    }
                }
                else
                {
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Fatal, this, $"Ini-Path could not be verified: {IniTools.IniFilePath}", null);
                    MessageDialog.Show($"{ProLocalization.resManError.GetString("CouldNotFindIniPath")}", $"{ProLocalization.resManError.GetString("IniNotFound")}", MessageBoxButtons.OK, MessageDialogIcon.Question);
                    lResult = false;
                }
            }
            else
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Fatal, this, "Not enough Arguments provided for Application.", null);
                MessageDialog.Show($"{ProLocalization.resManError.GetString("NotEnoughApplicationArguments")}", $"{ProLocalization.resManError.GetString("NotEnoughArguments")}", MessageBoxButtons.OK, MessageDialogIcon.Question);
                lResult = false;
            }

            // Every failure path in this method exits with code 0.
            if (!lResult)
            {
                System.Environment.Exit(0);
            }

        }

        /// <summary>
        /// Loads the settings for aType into the fields without changing _serverType;
        /// ChangeDatabaseType commits the type only when this returns true. For SQL Server it reads
        /// the encrypted connection file, and for SQL Compact it reads the folder from the main ini
        /// and queries its version. Any other type shows a message and returns false. An exception
        /// caught by the outer catch is logged and returns false, except during initial setup,
        /// where the result stays true.
        /// </summary>
        private bool LoadDataByType(ServerType aType)
        {
            bool lResult = true;

            try
            {
                switch (aType)
                {
                    #region MS - SQL
                    case ServerType.MicrosoftSqlServer:

                        var lIniPath = Path.Combine(IniTools.DbIniPath, "pmxdb.ini");

                        // When there is no connection file the method still returns true, and
                        // _sqlConnectionstring keeps its previous value.
                        if (File.Exists(lIniPath))
                        {
                            using (StreamReader lStreamReader = File.OpenText(lIniPath))
                            {
                                string lLine = string.Empty;
                                string lEncryptedConnectionString = string.Empty;

                                // Lines are joined with no separator, so the ciphertext is read as
                                // one string even if the file holds it across several lines.
                                while ((lLine = lStreamReader.ReadLine()) != null)
                                {
                                    lEncryptedConnectionString += lLine;
                                }
                                // Decrypts with the same pass phrase that SaveMsSqlConnection
                                // encrypts with, then passes the text through
                                // CleanMsSqlConnectionString.
                                _sqlConnectionstring = DataStore.CleanMsSqlConnectionString(StringCipher.Decrypt(lEncryptedConnectionString, CryptoTools.GetConnectionStringPassPhrase()));
                            }
                        }
                        break;
                    #endregion

                    #region Sql-CE

                    case ServerType.SqlCompactEdition:

                        // Reads key ProjektspfadDefault of section Pfad with an empty default.
                        // SaveSqlCeConnection writes the same key under section PFAD.
                        _fileDatabasePath = IniTools.INIRead("Pfad", "ProjektspfadDefault", "", IniTools.IniFilePath);

                        try
                        {
                            // A folder that does not exist is cleared to empty, which leaves the
                            // path editor showing its NullValuePrompt.
                            if (_fileDatabasePath != null && Directory.Exists(_fileDatabasePath))
                            {
                                GetDatabaseVersionAndMigration(out _versionAndMigration);
                            }
                            else
                            {
                                _fileDatabasePath = string.Empty;
                            }
                        }
                        catch (Exception aException)
                        {
                            // Unlike the outer catch, a failure here ends the process even during
                            // initial setup.
                            ErrorLogger.StaticLogger.Log(ErrorLogLevel.Fatal, this, $"There was an error rading the SqlCe connectioninfo.", aException);

                            MessageDialog.Show($"{ProLocalization.resManError.GetString("UnexpectedErrorApplicationCloses")}", $"{ProLocalization.resMan.GetString("DatabaseManagement")}", MessageBoxButtons.OK, MessageDialogIcon.Warning);
                            System.Environment.Exit(0);
                        }
                        break;
                    #endregion

                    #region none recognized

                    // NotSelected and Sqlite are treated as unrecognized. A stored type other than
                    // the two supported ones therefore makes LoadData exit the process unless
                    // initial setup is running.
                    case ServerType.NotSelected:
                    case ServerType.Sqlite:
                    default:
                        ErrorLogger.StaticLogger.Log(ErrorLogLevel.Fatal, this, $"Databasetype {_serverType} not valid", null);

                        MessageDialog.Show($"{ProLocalization.resManError.GetString("DatabaseTypeNotRecognized")}", $"{ProLocalization.resMan.GetString("DatabaseType")}", MessageBoxButtons.OK, MessageDialogIcon.Question);
                        lResult = false;
                        break;

                        #endregion
                }
            }
            catch (Exception aException)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Fatal, this, $"Error while loading Data for {_serverType}", aException);

                // During initial setup the error is only logged, and lResult stays true.
                if (!_firstTimeSetup)
                {
                    MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_DatabasePrepare")}", $"{ProLocalization.resMan.GetString("DatabaseConnection")}", MessageBoxButtons.OK, MessageDialogIcon.Question);
                    lResult = false;
                }
            }

            return lResult;
        }

        /// <summary>
        /// Copies the loaded settings for _serverType into the editors, then connects to the
        /// database to refresh the status bar version captions.
        /// </summary>
        private void FillControls()
        {
            switch (_serverType)
            {
                case ServerType.NotSelected:
                    break;
                case ServerType.MicrosoftSqlServer:
                    string lMsSqlHost = string.Empty;
                    string lMsSqlDatabaseName = string.Empty;
                    string lMsSqlUser = string.Empty;
                    string lMsSqlPassword = string.Empty;

                    // An empty or blank connection string fills all four editors with empty text,
                    // so their prompts show.
                    if (!string.IsNullOrWhiteSpace(_sqlConnectionstring))
                    {
                        lMsSqlHost = DataStore.GetMsSqlHost(_sqlConnectionstring);
                        lMsSqlDatabaseName = DataStore.GetMsSqlDatabaseName(_sqlConnectionstring);
                        lMsSqlUser = DataStore.GetMsSqlUser(_sqlConnectionstring);
                        lMsSqlPassword = DataStore.GetMsSqlPassword(_sqlConnectionstring);
                    }

                    textEditMsSqlServer.Text = lMsSqlHost;
                    textEditMsSqlDatabase.Text = lMsSqlDatabaseName;
                    textEditMsSqlUser.Text = lMsSqlUser;
                    textEditMsSqlPassword.Text = lMsSqlPassword;
                    break;

                case ServerType.SqlCompactEdition:
                    // The guard makes the EditValueChanging handler ignore this programmatic
                    // write.
                    _updating = true;
                    textEditSqlCeDatabasePath.EditValue = _fileDatabasePath;
                    _updating = false;
                    // The usage chart stays hidden, but its series template and data source below
                    // are still prepared.
                    layoutControlItemDatabaseUsageChart.Visibility = LayoutVisibility.Never;

                    DatabaseCapacity lCapacity = new DatabaseCapacity();
                    var lUsage = StaticInfoData.GetSqlCE_SizePercentage();
                    lCapacity.FilePath = _fileDatabasePath;

                    // Removes the designer's placeholder pie series; the pie view is set on
                    // SeriesTemplate instead.
                    chartControlDatabaseUsage.Series.Clear();
                    chartControlDatabaseUsage.SeriesNameTemplate.BeginText = ProLocalization.resMan.GetString("Charts_in");
                    chartControlDatabaseUsage.SeriesTemplate.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;

                    chartControlDatabaseUsage.SeriesTemplate.View = new DevExpress.XtraCharts.PieSeriesView() { };

                    chartControlDatabaseUsage.DataSource = CurrentState.GetDefaultDataStore().Data.Database.Connection;
                    break;
                case ServerType.Sqlite:
                    break;
            }

            // This runs for every type. For NotSelected and Sqlite no connection is opened, and
            // the captions end up showing NotRecognized.
            GetDatabaseVersionAndMigration(out _versionAndMigration);
            this.barStaticItemDatabaseVersion.Caption = $"{ProLocalization.resMan.GetString("DatabaseVersion")}: {_versionAndMigration.Item1}";
            this.barStaticItemDatabaseMigration.Caption = $"{ProLocalization.resMan.GetString("DatabaseMigration")}: {_versionAndMigration.Item2}";
        }

        /// <summary>
        /// While a connection is being edited the editors open and the save/discard group shows;
        /// otherwise they are locked.
        /// </summary>
        private void SetVisibility()
        {
            bool lMs = false;
            bool lCe = false;
            bool lShowDatabaseActions = false;
            bool lSave = false;
            LayoutVisibility lSqlVisibility = LayoutVisibility.Never;
            LayoutVisibility lCeVisibility = LayoutVisibility.Never;
            bool lDbPathReadOnly = false;
            bool lDbConnectionReadOnly = false;

            // Only the group for the selected type shows. NotSelected and Sqlite hide both the
            // ribbon groups and the layout groups.
            switch (_serverType)
            {
                case ServerType.NotSelected:
                    break;
                case ServerType.MicrosoftSqlServer:
                    lMs = true;
                    lSqlVisibility = LayoutVisibility.Always;
                    break;
                case ServerType.SqlCompactEdition:
                    lCe = true;
                    lCeVisibility = LayoutVisibility.Always;
                    break;
                case ServerType.Sqlite:
                    break;
                default:
                    break;
            }

            if (_connectionIsBeingEdited)
            {
                lSave = true;
                lDbPathReadOnly = false;
                lDbConnectionReadOnly = false;
            }
            else
            {
                lDbPathReadOnly = true;
                lDbConnectionReadOnly = true;
            }
            // Clean-up is hidden during initial setup and while editing. For example, after Find
            // Database sets the edit flag, only Confirm/Cancel remain until the edit ends.
            if (_firstTimeSetup || _connectionIsBeingEdited)
            {
                lShowDatabaseActions = false;
            }
            else
            {
                lShowDatabaseActions = true;
            }

            this.ribbonPageGroupMsSql.Visible = lMs;
            this.ribbonPageGroupSqlCe.Visible = lCe;

            this.ribbonPageGroupData.Visible = lSave;
            this.ribbonPageGroupDatabaseActions.Visible = lShowDatabaseActions;

            this.layoutControlGroupMsSql.Visibility = lSqlVisibility;
            this.layoutControlGroupSqlCe.Visibility = lCeVisibility;

            this.textEditSqlCeDatabasePath.Properties.ReadOnly = lDbPathReadOnly;
            this.textEditMsSqlServer.Properties.ReadOnly = lDbConnectionReadOnly;
            this.textEditMsSqlDatabase.Properties.ReadOnly = lDbConnectionReadOnly;
            this.textEditMsSqlUser.Properties.ReadOnly = lDbConnectionReadOnly;
            this.textEditMsSqlPassword.Properties.ReadOnly = lDbConnectionReadOnly;
        }

        /// <summary>
        /// Returns true when the user may start changing the connection, and never prompts while
        /// already in edit mode. Otherwise it prompts when called without a type (Find Database,
        /// Enter Path, Edit Connection), or when a type is already set and differs from aType.
        /// Example: with SqlCe set, choosing SqlCe again returns true silently and choosing MS SQL
        /// prompts; with NotSelected, choosing either type returns true silently.
        /// </summary>
        private bool AskForPermission(ServerType aType = ServerType.NotSelected)
        {
            var lResult = DialogResult.Yes;

            if (!_connectionIsBeingEdited)
            {
                if (aType == ServerType.NotSelected || (_serverType != ServerType.NotSelected && _serverType != aType))
                {
                    lResult = MessageDialog.Show($"{ProLocalization.resMan.GetString("Quest_ChangeDatabaseConnection")}",
                        $"{ProLocalization.resMan.GetString("DatabaseConnection")}", MessageBoxButtons.YesNo, MessageDialogIcon.Question);
                }
            }
            return lResult == DialogResult.Yes;
        }

        /// <summary>
        /// Enters edit mode before loading, so the editors are unlocked whether or not loading for
        /// the new type succeeds.
        /// </summary>
        private void ChangeDatabaseType(ServerType aType)
        {
            if (AskForPermission(aType))
            {
                _connectionIsBeingEdited = true;

                if (LoadDataByType(aType))
                {
                    _serverType = aType;
                }
                else
                {
                    // On failure the stored settings are reloaded. This restores _serverType from
                    // the ini and ends the process if those settings are unusable.
                    LoadData();
                }

                FillControls();
                SetVisibility();
            }
        }

        /// <summary>
        /// Discards edits after confirmation. It clears the edit flag first and then reloads from
        /// the stored files, so unsaved editor values and a chosen but unsaved type are both
        /// replaced.
        /// </summary>
        private void ResetControl()
        {
            var lResult = MessageDialog.Show($"{ProLocalization.resMan.GetString("Quest_DiscardAllChanges")}",
                $"{ProLocalization.resMan.GetString("ManageDatabase")}", MessageBoxButtons.YesNo, MessageDialogIcon.Question);

            if (lResult == DialogResult.Yes)
            {
                _connectionIsBeingEdited = false;

                LoadData();
                FillControls();
                SetVisibility();
            }
        }

        /// <summary>
        /// Asks whether to save, tests the connection for the current type, saves through
        /// SaveMsSqlConnection or SaveSqlCeConnection, and maps a failure status to a message. It
        /// returns true when the first question gets No or Cancel, when the save succeeds, or when
        /// only the work-log entry failed. With aRefreshControls set, the stored settings are
        /// reloaded afterwards unless a save failed or was declined.
        /// </summary>
        private bool SaveChanges(CurrentUserEnvironment aEnvironment, bool aRefreshControls = true)
        {
            bool lResult = true;

            var lResponse = MessageDialog.Show(
                $"{ProLocalization.resMan.GetString("Quest_SaveNewDatabaseConnection")}",
                $"{ProLocalization.resMan.GetString("SaveChanges")}", MessageBoxButtons.YesNoCancel, MessageDialogIcon.Question);

            // Cleared whenever a save fails or is declined, so the editors keep the user's values
            // instead of being reloaded from the files.
            bool lRefresh = true;

            if (lResponse == DialogResult.Yes)
            {
                switch (_serverType)
                {
                    case ServerType.NotSelected:
                        break;

                    #region MS SQL 

                    case ServerType.MicrosoftSqlServer:

                        // A failed test asks whether to save anyway, and the answer replaces
                        // lResponse, so No here ends the branch without saving.
                        if (!DatabaseTools.CreateMsSqlConnectionAndCommand(GetCurrentConnectionInfo.Item1,
                            GetCurrentConnectionInfo.Item2, GetCurrentConnectionInfo.Item3, GetCurrentConnectionInfo.Item4, true,
                            out _, out _))
                        {
                            lResponse = MessageDialog.Show(
                                $"{ProLocalization.resMan.GetString("Quest_CouldNotEstablishDatabaseConnection_Proceed")}",
                                $"{ProLocalization.resMan.GetString("ManageDatabase")}", MessageBoxButtons.YesNo, MessageDialogIcon.Information);
                        }
                        else if (!CheckDatabaseCompatibility(GetCurrentConnectionInfo))
                        {
                            // A reachable server that fails the version check is never saved:
                            // lResponse becomes No with no further question, because
                            // CheckDatabaseCompatibility has already shown the reason.
                            lResponse = DialogResult.No;
                        }

                        if (lResponse == DialogResult.Yes)
                        {
                            Status_SaveMsSqlDbConnection lStatus = Status_SaveMsSqlDbConnection.Success;

                            lResult = SaveMsSqlConnection(aEnvironment, out lStatus);

                            // The change notice shows even when the save failed, before the
                            // failure message below.
                            if (!_firstTimeSetup)
                            {
                                MessageDialog.Show($"{ProLocalization.resMan.GetString("NoticeDatabaseChange")}", $"{ProLocalization.resMan.GetString("Information")}", MessageBoxButtons.OK, MessageDialogIcon.Information);
                            }
                            if (!lResult)
                            {
                                lRefresh = false;
                                // aStatus names the last step SaveMsSqlConnection reached. The
                                // RetryCancel answers of the specific messages are not read; only
                                // the unknown-error group retries.
                                switch (lStatus)
                                {
                                    // CreatingIniBackup arrives here when the main ini backup
                                    // failed and the user declined to go on.
                                    case Status_SaveMsSqlDbConnection.CreatingIniBackup:
                                    case Status_SaveMsSqlDbConnection.Success:
                                    default:
                                        lResponse = MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_UnknownErrorSavingDbConnection")}",
                                                $"{ProLocalization.resManError.GetString("SaveNewDatabaseConnectionFailed")}", MessageBoxButtons.RetryCancel, MessageDialogIcon.Warning);

                                        if (lResponse == DialogResult.Retry)
                                        {
                                            // Retry re-enters SaveChanges from the top and asks
                                            // the save question again; its result is this call's.
                                            return SaveChanges(aEnvironment);
                                        }
                                        break;
                                    case Status_SaveMsSqlDbConnection.NoChanges:

                                        MessageDialog.Show($"{ProLocalization.resManError.GetString("Notice_NoChangesWereSaved")}",
                                            $"{ProLocalization.resManError.GetString("SaveNewDatabaseConnectionFailed")}", MessageBoxButtons.RetryCancel, MessageDialogIcon.Warning);

                                        break;
                                    case Status_SaveMsSqlDbConnection.Exception:
                                    case Status_SaveMsSqlDbConnection.CreatingConnectionString:

                                            MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_CouldNotCreateConnectionString")}",
                                            $"{ProLocalization.resMan.GetString("DatabaseConnection")}", MessageBoxButtons.RetryCancel, MessageDialogIcon.Warning);

                                        break;
                                    case Status_SaveMsSqlDbConnection.SavingConnectionString:
                                        MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_CouldNotWriteExistingDbIni")}",
                                            $"{ProLocalization.resMan.GetString("DatabaseConnection")}", MessageBoxButtons.RetryCancel, MessageDialogIcon.Warning);
                                        break;
                                    case Status_SaveMsSqlDbConnection.SavingConnectionString_New:
                                        MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_CouldNotWriteNewDbIni")}",
                                            $"{ProLocalization.resMan.GetString("DatabaseConnection")}", MessageBoxButtons.RetryCancel, MessageDialogIcon.Warning);
                                        break;
                                    case Status_SaveMsSqlDbConnection.Worklogs:
                                        MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_DatabaseWorklogsNotWritten")}",
                                            $"{ProLocalization.resMan.GetString("Worklogs")}", MessageBoxButtons.RetryCancel, MessageDialogIcon.Warning);
                                        // The connection was written and only the work-log entry
                                        // failed, so the save counts as done. Edit mode ends
                                        // below, but the controls are not reloaded because
                                        // lRefresh is false.
                                        lResult = true;
                                        break;
                                    case Status_SaveMsSqlDbConnection.CheckIniFile:
                                        MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_CouldNotSaveDbConnectionIniNotFound")}",
                                            $"{ProLocalization.resManError.GetString("SaveNewDatabaseConnectionFailed")}", MessageBoxButtons.RetryCancel, MessageDialogIcon.Warning);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Declining after a failed test or an incompatible version returns
                            // true without leaving edit mode or reloading.
                            lRefresh = false;
                            return lResult;

                        }
                        break;

                    #endregion

                    #region SqlCe

                    case ServerType.SqlCompactEdition:

                        // The test uses the current _fileDatabasePath with the sdf password from
                        // DataStore. This type gets no version check.
                        if (!DatabaseTools.CreateSdfConnectionAndCommand(_fileDatabasePath, true, DataStore.GartetixXDatabasePasswordForSdf,
                            out _, out _))
                        {
                            lResponse = MessageDialog.Show(
                                $"{ProLocalization.resMan.GetString("Quest_CouldNotEstablishSdfConnection_Proceed")}",
                                $"{ProLocalization.resMan.GetString("ManageDatabase")}", MessageBoxButtons.YesNo, MessageDialogIcon.Information);
                        }

                        if (lResponse == DialogResult.Yes)
                        {
                            Status_SaveSdfDbConnection lStatus = Status_SaveSdfDbConnection.Success;

                            lResult = SaveSqlCeConnection(aEnvironment, out lStatus);

                            if (!_firstTimeSetup)
                            {
                                MessageDialog.Show($"{ProLocalization.resMan.GetString("NoticeDatabaseChange")}", $"{ProLocalization.resMan.GetString("Information")}", MessageBoxButtons.OK, MessageDialogIcon.Information);
                            }
                            if (!lResult)
                            {
                                lRefresh = false;
                                switch (lStatus)
                                {
                                    case Status_SaveSdfDbConnection.CreatingIniBackup:
                                    case Status_SaveSdfDbConnection.Success:
                                    case Status_SaveSdfDbConnection.Exception:
                                    default:
                                        lResponse = MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_UnknownErrorSavingSdfConnection")}",
                                                $"{ProLocalization.resManError.GetString("SaveNewDatabaseConnectionFailed")}", MessageBoxButtons.RetryCancel, MessageDialogIcon.Warning);

                                        if (lResponse == DialogResult.Retry)
                                        {
                                            return SaveChanges(aEnvironment);
                                        }
                                        break;
                                    case Status_SaveSdfDbConnection.NoChanges:
                                        MessageDialog.Show($"{ProLocalization.resManError.GetString("Notice_NoChangesWereSaved")}",
                                            $"{ProLocalization.resManError.GetString("SaveNewDatabaseConnectionFailed")}", MessageBoxButtons.RetryCancel, MessageDialogIcon.Warning);

                                        break;
                                    case Status_SaveSdfDbConnection.SetDbType:
                                        MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_CouldNotSaveSdfDbTypeToIni")}",
                                            $"{ProLocalization.resManError.GetString("SaveNewDatabaseConnectionFailed")}", MessageBoxButtons.RetryCancel, MessageDialogIcon.Warning);
                                        break;
                                    case Status_SaveSdfDbConnection.SetSdfFilePath:
                                        MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_CouldNotSaveSdfPathToIni")}",
                                            $"{ProLocalization.resManError.GetString("SaveNewDatabaseConnectionFailed")}", MessageBoxButtons.RetryCancel, MessageDialogIcon.Warning);
                                        break;
                                    case Status_SaveSdfDbConnection.Worklogs:
                                        MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_DatabaseWorklogsNotWritten")}",
                                            $"{ProLocalization.resMan.GetString("Worklogs")}", MessageBoxButtons.RetryCancel, MessageDialogIcon.Warning);
                                        lResult = true;
                                        break;
                                    case Status_SaveSdfDbConnection.CheckIniFile:
                                        MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_CouldNotSaveDbConnectionIniNotFound")}",
                                            $"{ProLocalization.resManError.GetString("SaveNewDatabaseConnectionFailed")}", MessageBoxButtons.RetryCancel, MessageDialogIcon.Warning);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Declining falls through with lResult still true, so the block below
                            // ends edit mode without reloading the controls.
                            lRefresh = false;
                        }
                        break;
                    #endregion

                    #region Sqlite

                    case ServerType.Sqlite:
                        break;
                    #endregion

                }

                // Edit mode ends on success. During initial setup the user may restart the
                // application at once, and the return after Application.Restart means nothing is
                // reloaded in this instance.
                if (lResult)
                {
                    _connectionIsBeingEdited = false;

                    if (_firstTimeSetup && MessageDialog.Show($"{ProLocalization.resMan.GetString("DatabaseInitializedPleaseRestart")}",
                            $"{ProLocalization.resMan.GetString("DatabaseConnection")}", MessageBoxButtons.YesNo, MessageDialogIcon.Question) == DialogResult.Yes)
                    {
                        Application.Restart();
                        return lResult;
                    }
                }
                // CheckForUnsavedChanges passes false because the panel is being left.
                if (aRefreshControls && lRefresh)
                {
                    LoadData();
                    FillControls();
                    SetVisibility();
                }
            }
            return lResult;
        }

        /// <summary>
        /// Writes the editors' values as an encrypted connection string to the connection file in
        /// DbIniPath. It then backs up the main ini, writes "3" to its ODBC/Datenbank key, and adds
        /// a work-log entry outside initial setup. aStatus moves forward before each step, and
        /// SaveChanges reads it only when the result is false. Example: an IOException while
        /// rewriting the existing file leaves SavingConnectionString.
        /// </summary>
        private bool SaveMsSqlConnection(CurrentUserEnvironment aEnvironment, out Status_SaveMsSqlDbConnection aStatus)
        {
            aStatus = Status_SaveMsSqlDbConnection.CreatingIniBackup;
            bool lResult = true;
            var lContinue = DialogResult.Yes;

            /// IniBackup
            var lIniPath = Path.Combine(IniTools.DbIniPath, "pmxdb.ini");
            // The connection file is copied at most once per day. The backup name holds the year,
            // month and day, and an existing backup of that name is not overwritten.
            if (File.Exists(lIniPath))
            {
                string lBackupFileName = string.Empty;
                try
                {
                    lBackupFileName = string.Format("pmxdb_{0}{1}{2}.bak", DateTime.Now.Date.Year, DateTime.Now.Date.Month, DateTime.Now.Date.Day);
                    var lCompletePath = Path.Combine(IniTools.DbIniPath, lBackupFileName);

                    if (!File.Exists(lCompletePath))
                    {
                        aStatus = Status_SaveMsSqlDbConnection.NoChanges;
                        File.Copy(Path.Combine(IniTools.DbIniPath, "pmxdb.ini"), lCompletePath);

                        MessageNotify.Show($"{ProLocalization.resMan.GetString("IniFileBackupCreated")}", NotifyType.Success, GartetixDefs.MainForm);

                    }
                }
                catch (Exception aException)
                {
                    aStatus = Status_SaveMsSqlDbConnection.Exception;
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Fatal, this, $"Could not create DbIni-BackupFile. {lBackupFileName}", aException);

                    lContinue = MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_CouldNotCreateIniBackup_Proceed")}",
                    $"{ProLocalization.resMan.GetString("IniBackup")}", MessageBoxButtons.YesNo, MessageDialogIcon.Warning);

                    // Declining returns false with status Exception, which SaveChanges shows as
                    // the connection-string error.
                    lResult = lContinue == DialogResult.Yes;
                }
            }

            if (lContinue == DialogResult.Yes)
            {
                aStatus = Status_SaveMsSqlDbConnection.Exception;

                string lMsSqlHost = textEditMsSqlServer.EditValue.ToString();
                string lMsSqlDatabase = textEditMsSqlDatabase.EditValue.ToString();
                string lMsSqlUser = textEditMsSqlUser.EditValue.ToString();
                string lMsSqlPassword = textEditMsSqlPassword.EditValue.ToString();

                // The builder quotes a value that holds a semicolon, an equals sign or quotes. Host
                // "srv", database "db", user "u" and password "p" give "Provider=SQLOLEDB;
                // Server=srv;Database=db;User ID=u;Password=p;MultipleActiveResultSets=true".
                // LoadDataByType decrypts this same text and passes it through
                // CleanMsSqlConnectionString.
                var lConnectionString = new System.Data.Common.DbConnectionStringBuilder
                {
                    { "Provider", "SQLOLEDB" },
                    { "Server", lMsSqlHost },
                    { "Database", lMsSqlDatabase },
                    { "User ID", lMsSqlUser },
                    { "Password", lMsSqlPassword },
                    { "MultipleActiveResultSets", "true" }
                }.ConnectionString;

                var lCompleteFilePath = string.Empty;

                try
                {
                    aStatus = Status_SaveMsSqlDbConnection.CreatingConnectionString;

                    var lEncryptedConnectionString = StringCipher.Encrypt(lConnectionString, CryptoTools.GetConnectionStringPassPhrase());

                    lCompleteFilePath = Path.Combine(IniTools.DbIniPath, "pmxdb.ini");

                    if (File.Exists(lCompleteFilePath))
                    {
                        aStatus = Status_SaveMsSqlDbConnection.SavingConnectionString;

                        // The file is first emptied and then overwritten with the ciphertext. Once
                        // this branch has run, the existence check below is false, so nothing is
                        // written twice.
                        File.WriteAllText(lCompleteFilePath, string.Empty);
                        File.WriteAllText(lCompleteFilePath, lEncryptedConnectionString);
                    }

                    // Reached only when the file is missing: it is created, and the ciphertext is
                    // written as UTF-8 bytes.
                    if (!File.Exists(lCompleteFilePath))
                    {
                        aStatus = Status_SaveMsSqlDbConnection.SavingConnectionString_New;
                        using (FileStream lFileStream = File.Create(lCompleteFilePath))
                        {
                            Byte[] lText = new UTF8Encoding(true).GetBytes(lEncryptedConnectionString);
                            lFileStream.Write(lText, 0, lText.Length);
                        }
                    }
                    
                    // Backs up the main ini before its type key is written below. Declining after a
                    // failed backup leaves the type key as it is.
                    lResult = CreateIniBackup(out Status_SaveSdfDbConnection lStatus);
                    if (!lResult)
                    {
                        aStatus = Status_SaveMsSqlDbConnection.CreatingIniBackup;
                        return false;
                    }

                    // An exception while writing the connection file skips this line too, so the
                    // stored type then stays unchanged.
                    IniTools.INIWrite("ODBC", "Datenbank", "3", IniTools.IniFilePath);

                    if (!_firstTimeSetup)
                    {
                        aStatus = Status_SaveMsSqlDbConnection.Worklogs;

                        using (var lContext = CurrentState.GetDefaultEntities())
                        {
                            // The password appears only as asterisks in the logged text.
                            WorkLogger.Instance.Log(aEnvironment, lContext, WorkLogModule.AdminTool, WorkLogMethod.New, $"New Database connection created to Microsoft SQL Server: {lMsSqlHost} Database: {lMsSqlDatabase} User: {lMsSqlUser} Password: {"*****"}", RightsManager.UserEnvironment.CurrentUser.UserID);
                        }
                    }
                }
                catch (Exception aException)
                {
                    // Logs through aEnvironment rather than the static logger; aStatus keeps the
                    // step that threw.
                    aEnvironment.Log(ErrorLogLevel.Fatal, this, $"Error during writing {lCompleteFilePath}", aException);
                    lResult = false;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Copies the main ini into IniPath under a per-day backup name, at most once per day.
        /// Returns true when the copy succeeds, when a backup for the day already exists, or when
        /// the user agrees to go on after a failure. aStatus stays Success when no copy was needed
        /// and becomes SetDbType once a copy is attempted, whatever its result.
        /// </summary>
        private bool CreateIniBackup(out Status_SaveSdfDbConnection aStatus)
        {
            var lContinue = DialogResult.Yes;
            aStatus = Status_SaveSdfDbConnection.Success;
            string lBackupFileName = string.Empty;

            try
            {
                lBackupFileName = string.Format("gartetix60_{0}{1}{2}.bak", DateTime.Now.Date.Year, DateTime.Now.Date.Month, DateTime.Now.Date.Day);

                if (!File.Exists(Path.Combine(IniTools.IniPath, lBackupFileName)))
                {
                    aStatus = Status_SaveSdfDbConnection.SetDbType;
                    File.Copy(IniTools.IniFilePath, Path.Combine(IniTools.IniPath, lBackupFileName));

                    MessageNotify.Show($"{ProLocalization.resMan.GetString("IniFileBackupCreated")}", NotifyType.Success, GartetixDefs.MainForm);
                }
            }
            catch (Exception aException)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Fatal, this, $"Could not create Ini-BackupFile. {lBackupFileName}", aException);

                lContinue = MessageDialog.Show($"{ProLocalization.resManError.GetString("Error_CouldNotCreateIniBackup_Proceed")}",
                    $"{ProLocalization.resMan.GetString("IniBackup")}", MessageBoxButtons.YesNo, MessageDialogIcon.Warning);
            }
            return lContinue == DialogResult.Yes;
        }

        /// <summary>
        /// Writes the type key and the cleaned sdf path into the main ini, and only when that file
        /// exists; a missing file returns false with CheckIniFile. aStatus is advanced before each
        /// write so the log and SaveChanges name the failing step.
        /// </summary>
        private bool SaveSqlCeConnection(CurrentUserEnvironment aEnvironment, out Status_SaveSdfDbConnection aStatus)
        {
            aStatus = Status_SaveSdfDbConnection.CreatingIniBackup;
            bool lResult = true;

            try
            {
                if (File.Exists(IniTools.IniFilePath))
                {
                    // A declined backup can only follow a failed copy, so the method returns false
                    // with SetDbType, which SaveChanges reports with the type-key message.
                    lResult = CreateIniBackup(out aStatus);

                    if (lResult)
                    {
                        aStatus = Status_SaveSdfDbConnection.SetDbType;

                        IniTools.INIWrite("ODBC", "Datenbank", "2", IniTools.IniFilePath);

                        aStatus = Status_SaveSdfDbConnection.SetSdfFilePath;

                        // The path goes through CleanSdfPathName before it is stored, and the same
                        // cleaned text is logged below.
                        IniTools.INIWrite("PFAD", "ProjektspfadDefault", DatabaseTools.CleanSdfPathName(_fileDatabasePath), IniTools.IniFilePath);

                        if (!_firstTimeSetup)
                        {
                            aStatus = Status_SaveSdfDbConnection.Worklogs;

                            using (var lContext = CurrentState.GetDefaultEntities())
                            {
                                WorkLogger.Instance.Log(aEnvironment, lContext, WorkLogModule.AdminTool, WorkLogMethod.New, $"New Database connection created to Sql Companct Edition Path: {DatabaseTools.CleanSdfPathName(_fileDatabasePath)}", RightsManager.UserEnvironment.CurrentUser.UserID);
                            }
                        }
                    }

                }
                else
                {
                    aStatus = Status_SaveSdfDbConnection.CheckIniFile;
                    lResult = false;
                }

                // Success is set only here. A failure keeps the step name for the log line in the
                // catch and for SaveChanges.
                if (lResult)
                {
                    aStatus = Status_SaveSdfDbConnection.Success;
                }
            }
            catch (Exception aException)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Fatal, this, $"Error while saving SdfDatabase Connection at {aStatus.ToString()}", aException);
                lResult = false;
            }

            return lResult;
        }

        /// <summary>
        /// Lets the user pick the sdf file. Edit mode starts before the dialog opens and stays on
        /// even if the dialog is cancelled or the file is rejected; SetVisibility runs in every
        /// case once permission is given. The dialog opens in the current folder when it exists,
        /// otherwise in the user's Documents folder.
        /// </summary>
        private void OpenFileDialogForDatabasePath()
        {
            if (AskForPermission())
            {
                try
                {
                    _connectionIsBeingEdited = true;
                    var lSelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);

                    if (Directory.Exists(_fileDatabasePath))
                    {
                        lSelectedPath = Path.GetFullPath(_fileDatabasePath);
                    }

                    databaseFileDialog.InitialDirectory = lSelectedPath;
                    databaseFileDialog.Filter = "SQLDE Database (*.sdf)|*.sdf";

                    if (databaseFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Only a file named GartetixX.sdf, compared case-insensitively, is
                        // accepted. Its directory becomes the path.
                        if (Path.GetFileName(databaseFileDialog.FileName.ToLower()) == CurrentState.SdfFileName.ToLower())
                        {
                            _fileDatabasePath = Path.GetDirectoryName(databaseFileDialog.FileName);
                            // FillControls writes the new folder into the editor under the
                            // _updating guard and reconnects to refresh the version captions.
                            FillControls();
                        }
                        else if (Path.GetExtension(databaseFileDialog.FileName) != $".sdf")
                        {

                            // The extension test is case-sensitive, unlike the name test above. A
                            // chosen "notes.txt" gets this message, while "Other.sdf" gets the
                            // name-mismatch message below.
                            MessageDialog.Show($"{ProLocalization.resMan.GetString("SdfDatabaseExtensionIncorrect")}",
                                $"{ProLocalization.resMan.GetString("SQLCompactEdition")}", MessageBoxButtons.OK, MessageDialogIcon.Information);
                        }
                        else
                        {
                            MessageDialog.Show($"{string.Format(ProLocalization.resMan.GetString("SdfDatabaseNameNotMatching"), databaseFileDialog.FileName, CurrentState.SdfFileName)}",
                                $"{ProLocalization.resMan.GetString("SQLCompactEdition")}", MessageBoxButtons.OK, MessageDialogIcon.Information);
                        }
                    }
                }
                catch (Exception aException)
                {
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Fatal, this, "Error while using FileDialog to obtain DB-Path.", aException);
                    MessageNotify.Show($"{ProLocalization.resMan.GetString("ErrorLoadingDbPath")}", NotifyType.Error, GartetixDefs.MainForm);
                }

                SetVisibility();
            }
        }

        /// <summary>
        /// This only unlocks the path editor through the edit flag. A value typed there reaches
        /// _fileDatabasePath through its EditValueChanging handler.
        /// </summary>
        private void EnableSqlCeDatabasePathTextEdit()
        {
            if (AskForPermission())
            {
                _connectionIsBeingEdited = true;
                SetVisibility();
            }
        }

        /// <summary>
        /// Unlocks the four SQL Server editors. Their values are read back through
        /// GetCurrentConnectionInfo when testing and through EditValue when saving.
        /// </summary>
        private void EnableSqlConnectionEdits()
        {
            if (AskForPermission())
            {
                _connectionIsBeingEdited = true;
                SetVisibility();
            }
        }

        /// <summary>
        /// Opens aFolderPath in Windows Explorer by starting the executable at a fixed path with
        /// the folder as its argument. A missing folder, including an empty path, shows a message
        /// instead. A start failure is logged and shown as a notification.
        /// </summary>
        private void OpenFolder(string aFolderPath)
        {
            if (Directory.Exists(aFolderPath))
            {
                ProcessStartInfo lProcessStartInfo = new ProcessStartInfo
                {
                    Arguments = aFolderPath,
                    FileName = "C:\\Windows\\explorer.exe"
                };

                try
                {
                    Process.Start(lProcessStartInfo);
                }
                catch (Exception aException)
                {
                    ErrorLogger.StaticLogger.Log(ErrorLogLevel.Fatal, this, $"Error while starting process.", aException);

                    MessageNotify.Show($"{ProLocalization.resManError.GetString("CouldNotOpenDirectory")}", NotifyType.Warning, GartetixDefs.MainForm);
                }
            }
            else
            {
                MessageDialog.Show($"{string.Format(ProLocalization.resMan.GetString("ThisDirectoryDoesNotExist"), aFolderPath)}",
                $"{ProLocalization.resMan.GetString("OpenDBFolder")}", MessageBoxButtons.OK, MessageDialogIcon.Information);
            }
        }

        /// <summary>
        /// Tests the connection for the current type using the editor values, not the saved ones.
        /// NotSelected and Sqlite skip testing and count as working. A failure always shows a
        /// message; success shows one only when aResponseOnSuccess is true.
        /// </summary>
        private bool CheckDatabaseConnection(bool aResponseOnSuccess)
        {
            bool lResult = true;

            switch (_serverType)
            {
                case ServerType.NotSelected:
                    break;
                case ServerType.MicrosoftSqlServer:
                    lResult = DatabaseTools.CreateMsSqlConnectionAndCommand(GetCurrentConnectionInfo.Item1, GetCurrentConnectionInfo.Item2, GetCurrentConnectionInfo.Item3, GetCurrentConnectionInfo.Item4, true, out _, out _);

                    // The short-circuit runs the version check only when the connection test
                    // passed.
                    lResult = lResult && CheckDatabaseCompatibility(GetCurrentConnectionInfo);
                    break;
                case ServerType.SqlCompactEdition:
                    lResult = DatabaseTools.CreateSdfConnectionAndCommand(_fileDatabasePath, true, DataStore.GartetixXDatabasePasswordForSdf, out _, out _);
                    break;
                case ServerType.Sqlite:
                    break;
            }

            if (!lResult)
            {
                MessageDialog.Show($"{ProLocalization.resMan.GetString("Notice_DatabaseConnectionNotWorking")}",
                    $"{ProLocalization.resMan.GetString("DatabaseConnection")}", MessageBoxButtons.OK, MessageDialogIcon.Error);
            }
            else if (aResponseOnSuccess & lResult)
            {
                MessageDialog.Show($"{ProLocalization.resMan.GetString("Notice_DatabaseConnectionWorking")}",
                    $"{ProLocalization.resMan.GetString("DatabaseConnection")}", MessageBoxButtons.OK, MessageDialogIcon.Asterisk);
            }

            return lResult;
        }

        /// <summary>
        /// Builds a SqlClient connection string with a 30-second connect timeout, which differs
        /// from the OLE DB-style string SaveMsSqlConnection stores. It asks
        /// DataStore.CheckSqlServerVersion whether the server fits. On a mismatch it shows the
        /// detected version (Item1 of lVersion) and returns false.
        /// </summary>
        private bool CheckDatabaseCompatibility(Tuple<string, string, string, string> aConnectionInfo)
        {
            bool lResult = true;

            var lConnectionString = new SqlConnectionStringBuilder()
            {
                DataSource = aConnectionInfo.Item1,
                InitialCatalog = aConnectionInfo.Item2,
                UserID = aConnectionInfo.Item3,
                Password = aConnectionInfo.Item4,
                ConnectTimeout = 30,
            }.ConnectionString;

            if (!DataStore.CheckSqlServerVersion(lConnectionString, out Tuple<string, string> lVersion, false))
            {
                MessageDialog.Show($"{ProLocalization.resMan.GetString("Notice_DatabaseVersionNotCompatible")} ({lVersion.Item1})",
                    $"{ProLocalization.resMan.GetString("DatabaseConnection")}", MessageBoxButtons.OK, MessageDialogIcon.Error);
                lResult = false;
            }

            return lResult;
        }

        /// <summary>
        /// Connects to the current database and reads the version from Settings and the newest
        /// migration from __MigrationHistory. aResults is always set before return, with
        /// NotRecognized for each value that could not be read. The return value is false when
        /// connecting or a query fails, and the command and connection are disposed in finally even
        /// after an exception.
        /// </summary>
        private bool GetDatabaseVersionAndMigration(out Tuple<string, string> aResults)
        {
            bool lResult = true;
            aResults = null;
            var lVersion = ProLocalization.resMan.GetString("NotRecognized");
            var lMigration = ProLocalization.resMan.GetString("NotRecognized");
            DbConnection lConnection = null;
            DbCommand lCommand = null;

            try
            {
                switch (_serverType)
                {
                    case ServerType.NotSelected:
                        break;
                    case ServerType.MicrosoftSqlServer:
                        lResult = DatabaseTools.CreateMsSqlConnectionAndCommand(GetCurrentConnectionInfo.Item1, GetCurrentConnectionInfo.Item2, GetCurrentConnectionInfo.Item3, GetCurrentConnectionInfo.Item4, false, out lConnection, out lCommand);
                        break;
                    case ServerType.SqlCompactEdition:
                        lResult = DatabaseTools.CreateSdfConnectionAndCommand(_fileDatabasePath, false, DataStore.GartetixXDatabasePasswordForSdf, out lConnection, out lCommand);
                        break;
                    case ServerType.Sqlite:
                        break;
                }

                if (lResult)
                {
                    // The same command object serves both queries; only its text is replaced.
                    lCommand.CommandText = "SELECT Value FROM Settings WHERE SettingName = 'Version';";

                    var lVersionString = lCommand.ExecuteScalar();

                    if (lVersionString != null)
                    {
                        lVersion = lVersionString.ToString();
                    }

                    // Sorting MigrationId descending and taking the first row gives the highest
                    // ID.
                    lCommand.CommandText = $"SELECT TOP 1 MigrationId FROM __MigrationHistory ORDER BY MigrationId DESC;";

                    var lMigrationString = lCommand.ExecuteScalar();

                    if (lMigrationString != null)
                    {
                        // Only the part after the last underscore is kept, so "123_AddUsers" gives
                        // "AddUsers". An ID with no underscore splits into one element, and the
                        // whole ID is shown.
                        var lMigrationArray = lMigrationString.ToString().Split('_');

                        if (lMigrationArray.Any())
                        {
                            lMigration = lMigrationArray.Last();
                        }
                    }
                }
            }
            catch (Exception aException)
            {
                ErrorLogger.StaticLogger.Log(ErrorLogLevel.Warning, this, $"Could not establish DBConnection to Check for Version and Migration.", aException);
                lResult = false;
            }
            finally
            {
                if (lCommand != null)
                {
                    lCommand.Dispose();
                }
                if (lConnection != null)
                {
                    lConnection.Close();
                    lConnection.Dispose();
                }
            }
            aResults = new Tuple<string, string>(lVersion, lMigration);
            return lResult;
        }

        #region db-Maintenance
        /// <summary>
        /// Shows two information dialogs and then a Yes/No confirmation; only Yes starts the
        /// clean-up. The work runs on a thread-pool task while MessageProgress.Show displays
        /// progress on the main form. The message shown afterwards reads _asyncReturnValue, so it
        /// reports the task's result only if Show returns after the task has called
        /// MessageProgress.Hide.
        /// </summary>
        private void CleanDatabase(CurrentUserEnvironment aEnvironment)
        {
            MessageDialog.Show($"{ProLocalization.resMan.GetString("DeleteAllDataInfotextNormal")}",
            $"{ProLocalization.resMan.GetString("CleanUpDatabase")}", MessageBoxButtons.OK, MessageDialogIcon.Asterisk);

            MessageDialog.Show($"{ProLocalization.resMan.GetString("DeleteAllDataInfotextBold")}",
            $"{ProLocalization.resMan.GetString("CleanUpDatabase")}", MessageBoxButtons.OK, MessageDialogIcon.Asterisk);

            if (MessageDialog.Show($"{ProLocalization.resMan.GetString("DeleteAllDataConfirmation")}",
            $"{ProLocalization.resMan.GetString("CleanUpDatabase")}", MessageBoxButtons.YesNo, MessageDialogIcon.Asterisk) == DialogResult.Yes)
            {
                // Reset first, so an earlier successful run is not reported for this one.
                _asyncReturnValue = false;

                using (var lContext = CurrentState.GetDefaultEntities())
                {
                    Task.Run(() => { CleanDatabaseTask(aEnvironment, lContext); });

                    MessageProgress.Show(16, showProgressbar: true, GartetixDefs.MainForm);

                    if (_asyncReturnValue)
                    {
                        MessageNotify.Show($"{ProLocalization.resMan.GetString("CleanDatabaseSuccessful")}", NotifyType.Success, GartetixDefs.MainForm);
                    }
                    else
                    {
                        MessageNotify.Show($"{ProLocalization.resMan.GetString("CleanDatabaseFailed")}", NotifyType.Warning, GartetixDefs.MainForm);
                    }
                }
            }
        }

        /// <summary>
        /// Calls DeleteOrphans_SQLCE when Coop reports SqlCE4 and DeleteOrphans otherwise. It then
        /// sets the progress bar to RemoveAllDeletedData_FirstHalfSteps and runs
        /// RemoveAllDeletedData, whose result becomes _asyncReturnValue. It writes a work-log entry
        /// and a log entry, and finally hides the progress display.
        /// </summary>
        private void CleanDatabaseTask(CurrentUserEnvironment aEnvironment, Entities aContext)
        {
            if (Coop.Coop.Instance.GartetixXDatabaseType == Coop.Coop.GartetixDatabases.SqlCE4)
            {
                XControllerCleanDatabase.DeleteOrphans_SQLCE(aEnvironment, true, aContext);
            }
            else
            {
                XControllerCleanDatabase.DeleteOrphans(aEnvironment, true, aContext);
            }
            MessageProgress.SetNewMaxCount(XControllerCleanDatabase.RemoveAllDeletedData_FirstHalfSteps, true);
            aEnvironment.Log(ErrorLogLevel.Information, $"XControllerCleanDatabase.RemoveAllDeletedData", $"Begin Part 2.");
            _asyncReturnValue = XControllerCleanDatabase.RemoveAllDeletedData(aEnvironment, true);

            WorkLogger.Instance.Log(aEnvironment, aContext, WorkLogModule.Undefined, WorkLogMethod.Delete, $"Clean Database executed by User: {aEnvironment.CurrentUser.UserName} Id: {aEnvironment.CurrentUser.UserID}");

            aEnvironment.Log(ErrorLogLevel.Information, "AdminTools", $"Clean Database executed by User: {aEnvironment.CurrentUser.UserName} Id: {aEnvironment.CurrentUser.UserID}", null);

            MessageProgress.Hide();
        }


        #endregion

        /// <summary>
        /// When this ribbon merges into a parent ribbon, its status bar with the version and
        /// migration items is merged into the parent's status bar as well.
        /// </summary>
        private void ribbonControl_Merge(object sender, DevExpress.XtraBars.Ribbon.RibbonMergeEventArgs e)
        {
            ribbonControl.StatusBar.MergeStatusBar(e.MergeOwner.StatusBar);
        }

        private void barButtonItemMsSql_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Goes through AskForPermission with the chosen type, so choosing the current type
            // again does not prompt.
            ChangeDatabaseType(ServerType.MicrosoftSqlServer);
        }

        private void barButtonItemSqlCe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ChangeDatabaseType(ServerType.SqlCompactEdition);
        }

        private void barButtonItemCleanDatabase_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CleanDatabase(RightsManager.UserEnvironment);
        }

        private void barButtonItemConfirm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveChanges(RightsManager.UserEnvironment);
        }

        private void barButtonItemCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ResetControl();
        }

        private void barButtonItemTestDbConnection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CheckDatabaseConnection(true);
        }

        /// <summary>
        /// Empty because the designer makes this button act as a drop-down over
        /// popupMenuDatabaseType. Choosing a type runs barButtonItemMsSql_ItemClick or
        /// barButtonItemSqlCe_ItemClick.
        /// </summary>
        private void barButtonItemChangeDatabaseType_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barButtonItemSqlCeFindDatabase_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialogForDatabasePath();
        }

        private void barButtonItemSqlCeEnterPathManually_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EnableSqlCeDatabasePathTextEdit();
        }

        private void barButtonItemOpenDBFolder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the folder last loaded, chosen or typed, even if it has not been saved.
            OpenFolder(_fileDatabasePath);
        }

        private void barButtonItemMsSqlEditConnection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EnableSqlConnectionEdits();
        }

        /// <summary>
        /// Copies typed text into _fileDatabasePath unless FillControls is writing the editor.
        /// Empty or whitespace text keeps the previous path, so clearing the editor does not clear
        /// the path used by the save and by OpenFolder.
        /// </summary>
        private void textEditSqlCeDatabasePath_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (!_updating && !string.IsNullOrWhiteSpace(textEditSqlCeDatabasePath.Text))
            {
                _fileDatabasePath = textEditSqlCeDatabasePath.Text;
            }
        }

        private void simpleButtonCopyPass_Click(object sender, EventArgs e)
        {
            // Copies the real password text, not the masking characters the editor displays, to
            // the clipboard as plain text.
            Clipboard.SetData(DataFormats.Text, textEditMsSqlPassword.Text);
        }
    }
}
