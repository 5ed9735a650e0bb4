using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gartetix.GartetixX.Message;

namespace Gartetix.Tests.Helpers
{
	/// <summary>Answers the program's modal message dialogs as a user would, by pressing their buttons in order.</summary>
	public sealed class Dialogs : IDisposable
	{
		private readonly Queue<DialogResult> _answers;
		private readonly Timer _timer = new Timer { Interval = 50 };

		/// <summary>The texts of the dialogs answered, in order.</summary>
		public List<string> Texts { get; } = new List<string>();

		public Dialogs(params DialogResult[] aAnswers)
		{
			_answers = new Queue<DialogResult>(aAnswers);
			_timer.Tick += (s, e) => Answer();
			_timer.Start();
		}

		private void Answer()
		{
			var lDialog = Application.OpenForms.OfType<MessageDialog>().FirstOrDefault(s => s.Visible);
			if (lDialog == null || _answers.Count == 0)
				return;
			var lButton = lDialog.Controls.Find("button" + _answers.Peek(), true).OfType<Button>().FirstOrDefault();
			if (lButton == null)
				return;
			_answers.Dequeue();
			Texts.Add(lDialog.Controls.Find("labelText", true)[0].Text);
			lButton.PerformClick();
		}

		public int Unanswered => _answers.Count;

		public void Dispose() => _timer.Dispose();
	}
}
