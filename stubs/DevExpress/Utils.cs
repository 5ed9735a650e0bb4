// Stand-in for DevExpress.Utils (utility enums, KeyShortcut, menu contracts) of the DevExpress WinForms suite; written from the project's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum Locations { Default, Left, Top, Right, Bottom }

	public enum FormatType { None, Numeric, DateTime, Custom }

	public class FormatInfo
	{
		public string FormatString { get; set; }
		public FormatType FormatType { get; set; }
	}

	public enum GroupElementLocation { Default, BeforeText, AfterText }

	public enum ToolTipAnchor { Default, BottomRight, Cursor, Object }

	/// <summary>A keyboard shortcut: stored only.</summary>
	public class KeyShortcut
	{
		public KeyShortcut(Keys aKey) { Key = aKey; }

		public Keys Key { get; }
	}
}

namespace DevExpress.Utils.Menu
{
	/// <summary>Marks what an editor or grid takes as its MenuManager (a RibbonControl).</summary>
	public interface IDXMenuManager { }

	/// <summary>A menu that a drop-down button opens (a PopupMenu).</summary>
	public interface IDXDropDownControl
	{
		/// <summary>Shows the menu at aPoint, given in aControl's client coordinates.</summary>
		void Show(IDXMenuManager aManager, Control aControl, Point aPoint);
	}
}

namespace DevExpress.Utils.Extensions
{
	/// <summary>The project imports this namespace but calls nothing of it; this class makes the namespace exist.</summary>
	public static class NamespaceAnchor { }
}
