using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Gartetix.GartetixX.AdminTools;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Message;
using Gartetix.Tests.Helpers;
using Xunit;
using static Gartetix.Tests.DatabaseManagementTests;

namespace Gartetix.Tests
{
	public class ApplicationSettingsTests
	{
		private static AdminControls_ApplicationSettings Open(TestDatabase aDatabase, params Setting[] aSettings)
		{
			aDatabase.Start();
			using (var lContext = aDatabase.Open())
			{
				foreach (var lSetting in aSettings)
					SettingsManager.AddOrUpdateSetting(lSetting, lContext);
			}
			return ShowPage<AdminControls_ApplicationSettings>(aDatabase.MainForm, "AppSettings");
		}

		private static Setting Row(string aCategory, string aGroup, string aName, string aValue)
			=> new Setting { SettingCategory = aCategory, SettingGroup = aGroup, SettingName = aName, Value = aValue, CreationDate = DateTime.Now };

		private static string Value(TestDatabase aDatabase, string aName)
		{
			using (var lContext = aDatabase.Open())
				return lContext.Settings.Single(s => s.SettingName == aName).Value;
		}

		[Fact]
		public void OpeningWritesADefaultForEachMissingOrUnreadableSetting()
		{
			using (var lDatabase = new TestDatabase())
			{
				var lPage = Open(lDatabase, Row("Database", "Storing", "MaxAttachmentSize", "big"), Row("Database", "Storing", "SaveReportPdfInDB", "True"));
				Assert.Equal("0", Value(lDatabase, "MaxAttachmentSize"));
				Assert.Equal(PrintStoreSetting.StorePdf, Enum.Parse(typeof(PrintStoreSetting), Value(lDatabase, "StorePrintsSetting")));
				Assert.Equal(ImageQualitySetting.Medium, Enum.Parse(typeof(ImageQualitySetting), Value(lDatabase, "ImageQuality")));
				Assert.Equal("0", Value(lDatabase, "AbsenceNotification"));
				Assert.Equal("False", Value(lDatabase, "RemoteCompatibilityMode"));
				Assert.Equal("True", Value(lDatabase, "UseDirectXDrawing"));
				Assert.Equal("Store prints: As PDF", Field<DropDownButton>(lPage, "dropDownButtonReportStoreSetting").Text);
			}
		}
	}
}
