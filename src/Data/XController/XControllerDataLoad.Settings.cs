using System;
using System.Globalization;
using System.Linq;
using Gartetix.Extensions;
using Gartetix.GartetixX.Log;

namespace Gartetix.GartetixX.Data
{
	public static partial class XControllerDataLoad
	{
		/// <summary>
		/// The MIG settings (see XControllerSave.SaveMigSettings): the three sources (workbook path, worksheet), the
		/// projects they go to, the cycle start and the export paths (both exports, candidates only, special report).
		/// False when MIG is not in use, i.e. none of its settings exist; a missing one is then empty, 0 or today.
		/// </summary>
		public static bool LoadMigSettings(CurrentUserEnvironment aEnvironment, Entities aContext, out Tuple<string, string> aKontakte,
			out Tuple<string, string> aSuchkreise, out Tuple<string, string> aGrunddaten, out int aKandidatProjId, out int aSuchkreisProjId,
			out int aGrunddatenProjId, out DateTime aCycleStart, out Tuple<string, string, string> aExportPaths)
		{
			var lValues = new System.Collections.Generic.Dictionary<string, string>();
			try
			{
				foreach (var lSetting in aContext.Settings.Where(s => s.SettingCategory == XControllerSave.MigCategory && s.SettingGroup == XControllerSave.MigGroup).ToList())
					lValues[lSetting.SettingName] = lSetting.Value ?? string.Empty;
			}
			catch (Exception aException)
			{
				aEnvironment.Log(ErrorLogLevel.Error, "XControllerDataLoad.LoadMigSettings", "Could not read the MIG settings.", aException);
				lValues.Clear();
			}
			string Get(string aName) => lValues.TryGetValue(aName, out var lValue) ? lValue : string.Empty;

			aKontakte = Tuple.Create(Get("KontaktePath"), Get("KontakteTable"));
			aSuchkreise = Tuple.Create(Get("SuchkreisePath"), Get("SuchkreiseTable"));
			aGrunddaten = Tuple.Create(Get("GrunddatenPath"), Get("GrunddatenTable"));
			aKandidatProjId = Get("KandidatProjectId").ToInt32Def(0);
			aSuchkreisProjId = Get("SuchkreisProjectId").ToInt32Def(0);
			aGrunddatenProjId = Get("GrunddatenProjectId").ToInt32Def(0);
			aCycleStart = DateTime.TryParseExact(Get("CycleStart"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var lStart) ? lStart : DateTime.Today;
			aExportPaths = Tuple.Create(Get("ExportPathSuchkreiseUndKandidaten"), Get("ExportPathOnlyKandidaten"), Get("DefaultPathSpecialReport"));
			return lValues.Count > 0;
		}
	}
}
