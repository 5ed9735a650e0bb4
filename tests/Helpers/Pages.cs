using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Gartetix.GartetixX.AdminTools;
using Gartetix.GartetixX.Localization;

namespace Gartetix.Tests.Helpers
{
	/// <summary>Finds a page of the main window by its caption and the controls of a page by their field names.</summary>
	public static class Pages
	{
		public static int IndexOf(MainForm aMainForm, string aCaptionKey)
		{
			var lPages = (List<KeyValuePair<string, Func<Control>>>)typeof(MainForm).GetField("_pages", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aMainForm);
			return lPages.FindIndex(s => s.Key == ProLocalization.resMan.GetString(aCaptionKey));
		}

		public static T Field<T>(object aPage, string aName) => (T)aPage.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aPage);
	}
}
