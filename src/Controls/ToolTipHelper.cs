using System.Windows.Forms;

namespace Gartetix.GartetixX.Controls
{
	public static class ToolTipHelper
	{
		private static readonly ToolTip _toolTip = new ToolTip();

		/// <summary>Shows aTitle and aText as the control's tool tip.</summary>
		public static void SuperToolTip(string aTitle, string aText, Control aControl)
		{
			_toolTip.SetToolTip(aControl, string.IsNullOrEmpty(aTitle) ? aText : $"{aTitle}\n{aText}");
		}
	}
}
