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
		/// <summary>Shows the page with the caption of aCaptionKey, as a click on it in the navigation does.</summary>
		public static T ShowPage<T>(MainForm aMainForm, string aCaptionKey) where T : Control
		{
			var lPages = (List<KeyValuePair<string, Func<Control>>>)typeof(MainForm).GetField("_pages", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aMainForm);
			Xunit.Assert.True(aMainForm.ShowPage(lPages.FindIndex(s => s.Key == ProLocalization.resMan.GetString(aCaptionKey))));
			return Xunit.Assert.IsType<T>(aMainForm.CurrentPage);
		}

		public static T Field<T>(object aPage, string aName) => (T)aPage.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aPage);
	}
}
