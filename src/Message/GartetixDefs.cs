using System.Windows.Forms;

namespace Gartetix.GartetixX.Message
{
	public static class GartetixDefs
	{
		/// <summary>The program's main window, owner of its dialogs and toasts.</summary>
		public static Form MainForm { get; set; }
	}
}
