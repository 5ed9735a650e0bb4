using System;
using System.Collections.Generic;
using System.Linq;
using Gartetix.GartetixX.Constants;
using Gartetix.GartetixX.Log;
using Gartetix.GartetixX.Message;

namespace Gartetix.GartetixX.Data
{
	/// <summary>Repairs of data that older versions left behind.</summary>
	public static class XControllerFixes
	{
		/// <summary>
		/// Applies to the project each fix of GartetixConstant.LegacyFixesAndUpgradesForProject that its TableUpgrades
		/// rows do not record yet, and records it. aFixes lists the fixes applied now. With aShowProgress each fix (applied
		/// or not) moves the shown MessageProgress on.
		/// </summary>
		public static bool ApplyProjectFixesAndUpdates(int aProjectNumber, int aProjectId, Entities aContext, bool aShowProgress, out List<ErrorCodes> aFixes)
		{
			aFixes = new List<ErrorCodes>();
			var lResult = true;
			foreach (var lFix in GartetixConstant.LegacyFixesAndUpgradesForProject)
			{
				var lKey = lFix.ToString();
				var lEntityAndKey = $"Project_{aProjectId}_{lKey}";
				try
				{
					if (!aContext.TableUpgrades.Any(s => s.TableUpgradeKey == lKey && s.EntityAndKey == lEntityAndKey))
					{
						ApplyFix(lFix, aProjectId, aContext);
						aContext.TableUpgrades.Add(new TableUpgrade { TableUpgradeKey = lKey, EntityAndKey = lEntityAndKey, CreationDate = DateTime.Now });
						aContext.SaveChanges();
						aFixes.Add(lFix);
					}
				}
				catch (Exception lExc)
				{
					ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, typeof(XControllerFixes).Name, $"Fix {lKey} failed for project {aProjectNumber}.", lExc);
					lResult = false;
				}
				if (aShowProgress)
					MessageProgress.Step();
			}
			return lResult;
		}

		private static void ApplyFix(ErrorCodes aFix, int aProjectId, Entities aContext)
		{
			switch (aFix)
			{
				case ErrorCodes.CollectionsOfDeletedFolders:
					foreach (var lCollection in aContext.ReportCollections.Where(s => s.Folder.ProjectID == aProjectId && s.Folder.IsDeleted && !s.IsDeleted).ToList())
						lCollection.IsDeleted = true;
					break;
				case ErrorCodes.MissingReportCollectionSettings:
					foreach (var lCollection in aContext.ReportCollections.Where(s => s.Folder.ProjectID == aProjectId && s.ReportCollectionSetting == null).ToList())
						aContext.ReportCollectionSettings.Add(new ReportCollectionSetting { ReportCollectionSettingID = lCollection.ReportCollectionID, Font_TextAndHeader_FontName = GartetixConstant.DefaultFontName, Font_TextAndHeader_Size = GartetixConstant.DefaultFontSize });
					break;
			}
		}

		/// <summary>
		/// Resets the language of the admin tool's user (aAdminToolUser), or else of every user, to the program's language.
		/// </summary>
		public static void ResetLanguageByUserId(Entities aContext, bool aAdminToolUser)
		{
			var lUserId = RightsManager.UserEnvironment.CurrentUser?.UserID;
			foreach (var lUser in aContext.Users.Where(s => s.Language != null && (!aAdminToolUser || s.UserID == lUserId)).ToList())
				lUser.Language = null;
			aContext.SaveChanges();
			WorkLogger.Instance.Log(RightsManager.UserEnvironment, aContext, WorkLogModule.AdminTools, WorkLogMethod.SpecialOperation, $"ResetLanguageByUserId (admin tool user only: {aAdminToolUser})");
		}
	}
}
