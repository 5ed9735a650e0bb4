/*
 * Builds a modal dialog in code: a wrapped label above a row of buttons, one for each DialogResult
 * of the chosen MessageBoxButtons. The button that is clicked becomes the result that Show
 * returns, and every Show overload ends in the overload that takes an owner.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Gartetix.GartetixX.Message
{
	public enum MessageDialogIcon
	{
		None,
		Question,
		Information,
		/// <summary>
		/// Aliases share values, so Asterisk equals Information, and Exclamation and Attention both
		/// equal Warning.
		/// </summary>
		Asterisk = Information,
		Warning,
		Exclamation = Warning,
		Attention = Warning,
		Error
	}

	/// <summary>The program's modal message box: a text, a caption and the answer buttons.</summary>
	public class MessageDialog : Form
	{
		private MessageDialog(string aText, string aCaption, MessageBoxButtons aButtons, MessageDialogIcon aIcon)
		{
			Text = aCaption ?? string.Empty;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Tag = aIcon;
			var lLayout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12) };
			// The text wraps at 480 pixels; the height grows as needed.
			lLayout.Controls.Add(new Label { Text = aText ?? string.Empty, AutoSize = true, MaximumSize = new Size(480, 0), Name = "labelText" });
			var lButtons = new FlowLayoutPanel { AutoSize = true };
			foreach (var lResult in ResultsOf(aButtons))
			{
				// The button text is the result's enum name, for example Yes; its DialogResult
				// closes the modal dialog with that value when the button is clicked.
				var lButton = new Button { Text = lResult.ToString(), DialogResult = lResult, Name = "button" + lResult };
				lButtons.Controls.Add(lButton);
			}
			lLayout.Controls.Add(lButtons);
			Controls.Add(lLayout);
			// Enter clicks the first button: OK, Abort, Yes or Retry.
			AcceptButton = (IButtonControl)lButtons.Controls[0];
		}

		private static DialogResult[] ResultsOf(MessageBoxButtons aButtons)
		{
			switch (aButtons)
			{
				case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
				case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
				case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
				case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
				case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
				// OK and any other value give a single OK button.
				default: return new[] { DialogResult.OK };
			}
		}

		public static DialogResult Show(string aText, string aCaption, MessageBoxButtons aButtons, MessageDialogIcon aIcon)
		{
			return Show(null, aText, aCaption, aButtons, aIcon);
		}

		public static DialogResult Show(IWin32Window aOwner, string aText)
		{
			return Show(aOwner, aText, string.Empty, MessageBoxButtons.OK, MessageDialogIcon.None);
		}

		public static DialogResult Show(IWin32Window aOwner, string aText, string aCaption, MessageBoxButtons aButtons, MessageDialogIcon aIcon)
		{
			// The dialog is disposed once ShowDialog returns; without an owner it is not tied to
			// any window.
			using (var lDialog = new MessageDialog(aText, aCaption, aButtons, aIcon))
				return aOwner == null ? lDialog.ShowDialog() : lDialog.ShowDialog(aOwner);
		}
	}
}
