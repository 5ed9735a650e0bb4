/*
 * Stores the admin settings as Settings rows. Each public method turns its argument into text and
 * passes it to SaveAdminSetting, which upserts one row and turns any exception into a logged
 * false. Bools become True or False, and integers and the MIG cycle date use the invariant
 * culture. SaveMigSettings wraps its thirteen upserts in one transaction.
 */
using System;
using System.Drawing;
using System.Globalization;
using Gartetix.GartetixX.Log;

namespace Gartetix.GartetixX.Data
{
	/// <summary>Saves the application settings: each call upserts its Settings rows and tells whether that worked.</summary>
	public static partial class XControllerSave
	{
		/// <summary>The category and group of the MIG (data exchange) settings; MIG is in use when they exist.</summary>
		internal const string MigCategory = "MIG";
		/// <summary>
		/// LoadMigSettings reads only rows with this category and group, and treats having none of
		/// them as MIG not in use; changing either value hides rows already stored.
		/// </summary>
		internal const string MigGroup = "Exchange";

		/// <summary>
		/// Minutes are written with the invariant culture, so the stored digits do not depend on
		/// the machine's number format.
		/// </summary>
		public static bool SaveSetting_AbsenceNotification(CurrentUserEnvironment aEnvironment, int aMinutes, Entities aContext)
			=> SaveAdminSetting(aEnvironment, aContext, "Users", "Workflow", "AbsenceNotification", aMinutes.ToString(CultureInfo.InvariantCulture), SettingType.String);

		public static bool SaveSetting_LicenceUsageMessageUponFailedLogin(CurrentUserEnvironment aEnvironment, bool aValue, Entities aContext)
			=> SaveAdminSetting(aEnvironment, aContext, "Users", "Workflow", "LicenceUsageMessageUponFailedLogin", aValue.ToString(), SettingType.Bool);

		/// <summary>
		/// The stored name is SaveAttachmentInDB, not the method's name; readers must look up that
		/// row name.
		/// </summary>
		public static bool SaveSetting_StoreAllAttachmentsAutomatically(CurrentUserEnvironment aEnvironment, bool aValue, Entities aContext)
			=> SaveAdminSetting(aEnvironment, aContext, "Database", "Storing", "SaveAttachmentInDB", aValue.ToString(), SettingType.Bool);

		/// <summary>
		/// The int is stored as invariant digits, so 2048 becomes "2048", and the row is typed
		/// String because SettingType has only String and Bool.
		/// </summary>
		public static bool SaveSetting_MaxAttachmentSize(CurrentUserEnvironment aEnvironment, int aValue, Entities aContext)
			=> SaveAdminSetting(aEnvironment, aContext, "Database", "Storing", "MaxAttachmentSize", aValue.ToString(CultureInfo.InvariantCulture), SettingType.String);

		/// <summary>
		/// Enums are stored by ToString, so renaming a member changes what new rows hold while
		/// older rows keep the old name.
		/// </summary>
		public static bool SaveSetting_ImageQuality(CurrentUserEnvironment aEnvironment, ImageQualitySetting aValue, Entities aContext)
			=> SaveAdminSetting(aEnvironment, aContext, "Database", "Storing", "ImageQuality", aValue.ToString(), SettingType.String);

		public static bool SaveSetting_StorePrints(CurrentUserEnvironment aEnvironment, PrintStoreSetting aValue, Entities aContext)
			=> SaveAdminSetting(aEnvironment, aContext, "Database", "Storing", "StorePrintsSetting", aValue.ToString(), SettingType.String);

		/// <summary>Null stores the default: on for hosting users.</summary>
		public static bool SaveSetting_RemoteCompatibilityMode(CurrentUserEnvironment aEnvironment, bool? aValue, Entities aContext)
			=> SaveAdminSetting(aEnvironment, aContext, "Application", "General", "RemoteCompatibilityMode", (aValue ?? aEnvironment.IsHostingUser).ToString(), SettingType.Bool);

		/// <summary>Null stores the default: off.</summary>
		public static bool SaveSetting_MandatoryChapterLong(CurrentUserEnvironment aEnvironment, bool? aValue, Entities aContext)
			=> SaveAdminSetting(aEnvironment, aContext, "Protocolling", "Report", "MandatoryChapterLong", (aValue ?? false).ToString(), SettingType.Bool);

		public static bool SaveSetting_UseDirectXDrawing(CurrentUserEnvironment aEnvironment, bool aValue, Entities aContext)
			=> SaveAdminSetting(aEnvironment, aContext, "Application", "General", "UseDirectXDrawing", aValue.ToString(), SettingType.Bool);

		/// <summary>The border colour as "A,R,G,B" (empty: none) and the suffix of the program's title (empty: none).</summary>
		public static bool SaveSetting_AppStyling(CurrentUserEnvironment aEnvironment, Color? aBorderColor, string aAppSuffix, Entities aContext)
		{
			// Each channel is written in decimal, so opaque red gives 255,255,0,0; null gives an
			// empty string.
			var lColor = aBorderColor.HasValue ? $"{aBorderColor.Value.A},{aBorderColor.Value.R},{aBorderColor.Value.G},{aBorderColor.Value.B}" : string.Empty;
			// The && skips the suffix when the colour upsert fails; a failed suffix leaves the
			// colour stored, because each upsert saves on its own.
			return SaveAdminSetting(aEnvironment, aContext, "Application", "General", "AppCustomBorderColor", lColor, SettingType.String)
				&& SaveAdminSetting(aEnvironment, aContext, "Application", "General", "AppSuffix", aAppSuffix ?? string.Empty, SettingType.String);
		}

		/// <summary>Saves every MIG setting, all or none.</summary>
		public static bool SaveMigSettings(CurrentUserEnvironment aEnvironment, Entities aContext, string aKontaktePath, string aKontakteTable,
			string aSuchkreisePath, string aSuchkreiseTable, string aGrunddatenPath, string aGrunddatenTable, int aKandidatProjId, int aSuchkreisProjId,
			int aGrunddatenProjId, DateTime aCycleStart, string aExportPathSuchkreiseUndKandidaten, string aExportPathOnlyKandidaten, string aDefaultPathSpecialReport)
		{
			// The names match the keys LoadMigSettings looks up. The cycle date uses yyyy-MM-dd,
			// the format LoadMigSettings parses back; if parsing fails it falls back to today.
			var lValues = new[]
			{
				Tuple.Create("KontaktePath", aKontaktePath), Tuple.Create("KontakteTable", aKontakteTable),
				Tuple.Create("SuchkreisePath", aSuchkreisePath), Tuple.Create("SuchkreiseTable", aSuchkreiseTable),
				Tuple.Create("GrunddatenPath", aGrunddatenPath), Tuple.Create("GrunddatenTable", aGrunddatenTable),
				Tuple.Create("KandidatProjectId", aKandidatProjId.ToString(CultureInfo.InvariantCulture)),
				Tuple.Create("SuchkreisProjectId", aSuchkreisProjId.ToString(CultureInfo.InvariantCulture)),
				Tuple.Create("GrunddatenProjectId", aGrunddatenProjId.ToString(CultureInfo.InvariantCulture)),
				Tuple.Create("CycleStart", aCycleStart.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
				Tuple.Create("ExportPathSuchkreiseUndKandidaten", aExportPathSuchkreiseUndKandidaten),
				Tuple.Create("ExportPathOnlyKandidaten", aExportPathOnlyKandidaten),
				Tuple.Create("DefaultPathSpecialReport", aDefaultPathSpecialReport),
			};
			// Each AddOrUpdateSetting calls SaveChanges, so this transaction is what keeps the
			// thirteen upserts together.
			using (var lTransaction = aContext.Database.BeginTransaction())
			{
				foreach (var lValue in lValues)
				{
					// A null value is stored as empty, which is also what LoadMigSettings returns
					// for a missing row. Returning false leaves the transaction uncommitted, so
					// disposing it rolls back the rows saved so far.
					if (!SaveAdminSetting(aEnvironment, aContext, MigCategory, MigGroup, lValue.Item1, lValue.Item2 ?? string.Empty, SettingType.String))
						return false;
				}
				lTransaction.Commit();
			}
			return true;
		}

		/// <summary>
		/// Each new row is marked visible and admin. On an existing row only Value and SettingType
		/// change, so these flags and CreationDate matter only for new rows.
		/// </summary>
		private static bool SaveAdminSetting(CurrentUserEnvironment aEnvironment, Entities aContext, string aCategory, string aGroup, string aName, string aValue, SettingType aType)
		{
			try
			{
				SettingsManager.AddOrUpdateSetting(new Setting
				{
					SettingCategory = aCategory,
					SettingGroup = aGroup,
					SettingName = aName,
					Value = aValue,
					SettingType = aType,
					isVisible = true,
					AdminSetting = true,
					CreationDate = DateTime.Now
				}, aContext);
				return true;
			}
			catch (Exception aException)
			{
				// Logs category, group and name so the failing row can be identified; the
				// exception is not rethrown.
				aEnvironment.Log(ErrorLogLevel.Error, "XControllerSave", $"Could not save the setting {aCategory}/{aGroup}/{aName}.", aException);
				return false;
			}
		}
	}
}
