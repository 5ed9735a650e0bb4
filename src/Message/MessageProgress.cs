/*
 * Keeps at most one progress window registered in _current behind a shared lock. ShowModal builds
 * the window and blocks in ShowDialog, while Hide, Step and SetNewMaxCount reach it from any
 * thread through BeginInvoke or flags.
 */
using System;
using System.Windows.Forms;

namespace Gartetix.GartetixX.Message
{
	/// <summary>
	/// The modal progress message. Show returns when Hide is called, from the worker or the UI
	/// thread; a Hide that comes before its Show lets that Show return at once.
	/// </summary>
	public class MessageProgress : Form
	{
		private static readonly object _lock = new object();
		private static MessageProgress _current;
		/// <summary>
		/// Consumed by a single later ShowModal, so several Hides in a row still cancel only one
		/// Show.
		/// </summary>
		private static bool _hideRequested;

		private readonly ProgressBar _progressBar;
		/// <summary>
		/// Set when Hide arrives before the window is visible; the Shown handler then closes it,
		/// since BeginInvoke needs a window handle.
		/// </summary>
		private bool _closeWhenShown;

		private MessageProgress(string aText, int aMaxCount, bool aShowProgressbar)
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Width = 360;
			Height = 110;
			Text = aText ?? string.Empty;
			// A maximum of zero or less becomes 1.
			_progressBar = new ProgressBar { Dock = DockStyle.Bottom, Maximum = Math.Max(1, aMaxCount), Visible = aShowProgressbar };
			Controls.Add(new Label { Text = aText ?? string.Empty, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
			Controls.Add(_progressBar);
			Shown += (s, e) =>
			{
				lock (_lock)
				{
					if (_closeWhenShown)
						Close();
				}
			};
		}

		public int MaxCount => _progressBar.Maximum;
		public int Position => _progressBar.Value;

		public static void Show(string aText) => ShowModal(aText, 1, false, null);

		public static void Show(string aText, bool aShowProgressbar, Form aOwner) => ShowModal(aText, 1, aShowProgressbar, aOwner);

		public static void Show(int aMaxCount, bool showProgressbar = false, Form aOwner = null) => ShowModal(string.Empty, aMaxCount, showProgressbar, aOwner);

		private static void ShowModal(string aText, int aMaxCount, bool aShowProgressbar, Form aOwner)
		{
			MessageProgress lForm;
			lock (_lock)
			{
				if (_hideRequested)
				{
					_hideRequested = false;
					return;
				}
				lForm = _current = new MessageProgress(aText, aMaxCount, aShowProgressbar);
			}
			if (aOwner != null && !aOwner.IsDisposed)
				lForm.ShowDialog(aOwner);
			else
				lForm.ShowDialog();
			lock (_lock)
			{
				if (_current == lForm)
					_current = null;
			}
			lForm.Dispose();
		}

		public static void Hide()
		{
			lock (_lock)
			{
				// Handles three cases: no window yet, a window not yet shown, or a shown window
				// that is closed on its own thread. Each case clears _current, so later Steps go
				// nowhere.
				if (_current == null)
					_hideRequested = true;
				else if (!_current.IsHandleCreated || !_current.Visible)
					_current._closeWhenShown = true;
				else
					_current.BeginInvoke(new Action(_current.Close));
				_current = null;
			}
		}

		/// <summary>
		/// Value stops at Maximum: with Maximum 3, a fourth Step leaves it at 3.
		/// </summary>
		public static void Step() => OnCurrent(s => s._progressBar.Value = Math.Min(s._progressBar.Maximum, s._progressBar.Value + 1));

		public static void SetNewMaxCount(int aMaxCount, bool aShowProgressbar)
		{
			OnCurrent(s =>
			{
				s._progressBar.Value = 0;
				s._progressBar.Maximum = Math.Max(1, aMaxCount);
				s._progressBar.Visible = aShowProgressbar;
			});
		}

		private static void OnCurrent(Action<MessageProgress> aAction)
		{
			lock (_lock)
			{
				var lForm = _current;
				// Calls made before the window has a handle are dropped, not queued.
				if (lForm != null && lForm.IsHandleCreated)
					lForm.BeginInvoke(new Action(() => aAction(lForm)));
			}
		}
	}
}
