// Stand-in for the licence service behind the program's licence marks (the service can't be had here): it grants no right.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Gartetix.GartetixX.Localization;

namespace Gartetix.GartetixX.LicenceUi
{
	/// <summary>The licence rights a function can need.</summary>
	public enum LicenceRights
	{
		MainApplication,
		FunctionSetting
	}

	public enum FunctionMode
	{
		General
	}

	/// <summary>Locks and marks the buttons whose function the licence does not grant.</summary>
	public class PremiumLiteUi
	{
		public static PremiumLiteUi Instance { get; } = new PremiumLiteUi();

		private readonly ToolTip _toolTip = new ToolTip();

		public void PrepareSimpleButton(SimpleButton aButton, LicenceRights aRight, FunctionMode aMode)
		{
			if (HasRight(aRight, aMode))
				return;
			aButton.Enabled = false;
			_toolTip.SetToolTip(aButton, ProLocalization.resMan.GetString("NotLicensed"));
		}

		/// <summary>The licence service is not there: no right is granted.</summary>
		private static bool HasRight(LicenceRights aRight, FunctionMode aMode) => false;
	}
}
