using System;
using System.Collections.Generic;
using System.Linq;
using Gartetix.GartetixX.Localization;

namespace Gartetix.GartetixX.Tools
{
	/// <summary>One value of an enum with the text it is shown with.</summary>
	public class enumRecord
	{
		public object KeyValue { get; set; }
		public string StringValue { get; set; }
	}

	public static class EnumHelper
	{
		/// <summary>Each value of aEnumType once (in value order), shown with its Language.resx text or else its name.</summary>
		public static IEnumerable<enumRecord> getEnumValues(Type aEnumType)
		{
			return Enum.GetValues(aEnumType).Cast<object>().Distinct().Select(s => new enumRecord
			{
				KeyValue = s,
				StringValue = ProLocalization.resMan.GetString(Enum.GetName(aEnumType, s)) ?? Enum.GetName(aEnumType, s)
			}).ToList();
		}
	}
}
