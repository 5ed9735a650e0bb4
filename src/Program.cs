/*
 * Main sets up Windows Forms and runs the window that Start returns. Start parses the arguments
 * into IniTools, chooses first-time setup or a normal start from GetDatabaseTypeFromIniFile, and
 * logs the user in before building MainForm.
 */
using System;
using System.Windows.Forms;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Message;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.AdminTools
{
	public static class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on its UI thread.
		/// </summary>
		[STAThread]
		public static void Main(string[] aArgs)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			var lMainForm = Start(aArgs);
			// A null window ends the program without a message loop; the reason has already been
			// shown to the user.
			if (lMainForm != null)
				Application.Run(lMainForm);
		}

		/// <summary>
		/// Reads the command line, opens the database (made on first start) and logs in the user,
		/// then makes the main window. Null when the program can't start.
		/// </summary>
		public static MainForm Start(string[] aArgs)
		{
			IniTools.Arguments = aArgs;
			if (!IniTools.ParseArgumentsToCommandLineOptions(out CommandLineOptions lOptions))
			{
				MessageDialog.Show(ProLocalization.resManError.GetString("NotEnoughApplicationArguments"), ProLocalization.resManError.GetString("NotEnoughArguments"), MessageBoxButtons.OK, MessageDialogIcon.Error);
				return null;
			}
			var lFirstTimeSetup = DataStore.GetDatabaseTypeFromIniFile() == ServerType.NotSelected;
			// In setup mode there is no database to log in against, so the login is skipped.
			if (!lFirstTimeSetup)
			{
				using (var lContext = CurrentState.GetDefaultEntities(false))
				{
					if (!RightsManager.Login(lContext, lOptions.UserName))
					{
						MessageDialog.Show(string.Format(ProLocalization.resManError.GetString("UserNotFound"), lOptions.UserName), ProLocalization.resMan.GetString("AdminTools"), MessageBoxButtons.OK, MessageDialogIcon.Error);
						return null;
					}
				}
			}
			var lMainForm = new MainForm(lFirstTimeSetup) { ProjectId = lOptions.ProjectId };
			GartetixDefs.MainForm = lMainForm;
			return lMainForm;
		}
	}
}
