using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Log;

namespace Gartetix.GartetixX.SearchBot
{
	public enum JobStatus
	{
		Idle,
		Canceled,
		Error
	}

	/// <summary>
	/// Work of the program that runs in its own BackgroundWorker. The worker always completes normally: a failure is
	/// logged and shows as Status Error, a cancellation as Status Canceled; otherwise the job is Idle again.
	/// </summary>
	public class BackgroundJob
	{
		public BackgroundJob(CurrentUserEnvironment aEnvironment, string aName, Action<BackgroundWorker> aWork)
		{
			Name = aName;
			ActiveWorker.DoWork += (aSender, aArgs) =>
			{
				try
				{
					aWork(ActiveWorker);
					Status = ActiveWorker.CancellationPending ? JobStatus.Canceled : JobStatus.Idle;
				}
				catch (Exception aException)
				{
					aEnvironment.Log(ErrorLogLevel.Error, "Job " + Name, "The job failed.", aException);
					Status = JobStatus.Error;
				}
			};
		}

		public string Name { get; }
		public BackgroundWorker ActiveWorker { get; } = new BackgroundWorker { WorkerSupportsCancellation = true };
		public JobStatus Status { get; private set; } = JobStatus.Idle;
	}

	/// <summary>
	/// Rebuilds the normalized report items, the plain text of every report item that SQL Server's full-text search
	/// indexes, all at once. The caller starts Job.ActiveWorker and learns the end from its RunWorkerCompleted (which it
	/// bridges into aCompletion itself).
	/// </summary>
	public class NormalizationJob
	{
		public NormalizationJob(CurrentUserEnvironment aEnvironment, string aJobName, TaskCompletionSource<bool> aCompletion)
		{
			Job = new BackgroundJob(aEnvironment, aJobName, aWorker => Normalize(aEnvironment, aWorker));
		}

		public BackgroundJob Job { get; }

		private class ReportItemText
		{
			public int ReportItemID { get; set; }
			public string ReportItemCode { get; set; }
			public string ReportItemContentRTF { get; set; }
			public string ReportItemFreeTextRTF { get; set; }
		}

		private static void Normalize(CurrentUserEnvironment aEnvironment, BackgroundWorker aWorker)
		{
			using (var lContext = CurrentState.GetDefaultEntities(false))
			using (var lTransaction = lContext.Database.BeginTransaction())
			{
				lContext.Database.ExecuteSqlCommand("DELETE FROM NormalizedReportItems;");
				var lItems = lContext.Database.SqlQuery<ReportItemText>("SELECT ReportItemID, ReportItemCode, ReportItemContentRTF, ReportItemFreeTextRTF FROM ReportItems;").ToList();
				foreach (var lItem in lItems)
				{
					if (aWorker.CancellationPending)
						return;
					lContext.NormalizedReportItems.Add(new NormalizedReportItem
					{
						ReportItemID = lItem.ReportItemID,
						ReportItemShort = lItem.ReportItemCode ?? string.Empty,
						ReportItemContent = PlainText(lItem.ReportItemContentRTF),
						ReportItemComment = PlainText(lItem.ReportItemFreeTextRTF),
						InvolvedData = string.Empty,
						MetaData = string.Empty
					});
				}
				lContext.SaveChanges();
				lTransaction.Commit();
				WorkLogger.Instance.Log(aEnvironment, lContext, WorkLogModule.LocalBusiness, WorkLogMethod.System, $"{lItems.Count} report items normalized.");
			}
		}

		/// <summary>The text of an RTF document; text that is no RTF stays as it is.</summary>
		private static string PlainText(string aRtf)
		{
			if (string.IsNullOrEmpty(aRtf) || !aRtf.StartsWith(@"{\rtf", StringComparison.Ordinal))
				return aRtf ?? string.Empty;
			using (var lBox = new RichTextBox { Rtf = aRtf })
				return lBox.Text;
		}
	}
}
