/*
 * Defines one Settings row, found by its category, group and name, with its value kept as text and
 * a SettingType telling how to read that text.
 */
using System;

namespace Gartetix.GartetixX.Data
{
	public enum SettingType
	{
		String,
		Bool
	}

	/// <summary>One (SettingCategory, SettingGroup, SettingName, Value) row of the Settings table.</summary>
	public partial class Setting
	{
		public int SettingID { get; set; }
		public string SettingCategory { get; set; }
		public string SettingGroup { get; set; }
		public string SettingName { get; set; }
		/// <summary>
		/// Bool settings hold True or False, as bool.ToString() writes them.
		/// </summary>
		public string Value { get; set; }
		public SettingType SettingType { get; set; }
		public bool isVisible { get; set; }
		public bool AdminSetting { get; set; }
		public DateTime CreationDate { get; set; }
	}
}
