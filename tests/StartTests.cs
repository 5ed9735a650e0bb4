/*
 * Checks how TestDatabase.Start boots the program. With no arguments it creates the database file,
 * logs in the seeded admin and opens the presence monitor. With an unknown user name it returns
 * null.
 */
using System.IO;
using System.Linq;
using Gartetix.GartetixX.AdminTools;
using Gartetix.GartetixX.Data;
using Gartetix.Tests.Helpers;
using Xunit;

namespace Gartetix.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartMakesItsDatabaseAndLogsInTheSeededAdmin()
		{
			using (var lDatabase = new TestDatabase())
			{
				Assert.IsType<AdminControls_PresenceMonitor>(lDatabase.Start().CurrentPage);
				Assert.True(File.Exists(lDatabase.DatabaseFile));
				Assert.Equal(EntitiesInitializer.DefaultAdminUserName, RightsManager.UserEnvironment.CurrentUser.UserName);
				// The first start writes exactly one Version setting.
				using (var lContext = lDatabase.Open())
					Assert.Single(lContext.Settings.Where(s => s.SettingName == "Version"));
			}
		}

		[Fact]
		public void StartRefusesAnUnknownUser()
		{
			// One OK answer is held while Start runs with -user Nobody, a name no seeded user has.
			using (var lDatabase = new TestDatabase())
			using (var lDialogs = new Dialogs(System.Windows.Forms.DialogResult.OK))
				Assert.Null(lDatabase.Start("-user", "Nobody"));
		}
	}
}
