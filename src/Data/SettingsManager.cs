using System.Linq;

namespace Gartetix.GartetixX.Data
{
	public static class SettingsManager
	{
		/// <summary>Inserts the setting, or updates the value of the row with its category, group and name.</summary>
		public static void AddOrUpdateSetting(Setting aSetting, Entities aContext)
		{
			var lSetting = aContext.Settings.FirstOrDefault(s => s.SettingCategory == aSetting.SettingCategory && s.SettingGroup == aSetting.SettingGroup && s.SettingName == aSetting.SettingName);
			if (lSetting == null)
			{
				aContext.Settings.Add(aSetting);
			}
			else
			{
				lSetting.Value = aSetting.Value;
				lSetting.SettingType = aSetting.SettingType;
			}
			aContext.SaveChanges();
		}
	}
}
