/*
 * Creates a borderless, topmost toast whose own timer closes it, and places it at the owner's
 * lower right when an owner is given.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Gartetix.GartetixX.Message
{
	public enum NotifyType
	{
		Information,
		Success,
		Warning,
		Error
	}

	/// <summary>A toast: a small window over the owner that closes by itself after the given time.</summary>
	public class MessageNotify : Form
	{
		private MessageNotify(string aText, NotifyType aType, int aDuration)
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.Manual;
			AutoSize = true;
			// Error shows MistyRose, Warning LightYellow, and Information and Success Honeydew.
			BackColor = aType == NotifyType.Error ? Color.MistyRose : aType == NotifyType.Warning ? Color.LightYellow : Color.Honeydew;
			Text = aText;
			Tag = aType;
			Controls.Add(new Label { Text = aText, AutoSize = true, Padding = new Padding(10) });
			// Interval is in milliseconds; the first Tick disposes the timer and closes the form.
			var lTimer = new Timer { Interval = aDuration };
			lTimer.Tick += (s, e) => { lTimer.Dispose(); Close(); };
			lTimer.Start();
		}

		public static void Show(string aText, NotifyType aType, Form aOwner, int aDuration = 3000)
		{
			var lNotify = new MessageNotify(aText, aType, aDuration);
			if (aOwner != null && !aOwner.IsDisposed)
			{
				// The toast's top-left corner sits 320 pixels left of the owner's right edge and
				// 80 pixels above its bottom.
				lNotify.Location = new Point(aOwner.Right - 320, aOwner.Bottom - 80);
				lNotify.Show(aOwner);
			}
			else
			{
				lNotify.Show();
			}
		}
	}
}
