/*
 * Adds one WorkLogs row per call and saves it at once, storing module and method as their enum
 * names; the short overload takes the user from the environment.
 */
using System;
using Gartetix.GartetixX.Data;

namespace Gartetix.GartetixX.Log
{
	public enum WorkLogModule
	{
		Undefined,
		AdminTools,
		AdminTool,
		LocalBusiness,
		ReportCollectionSetting
	}

	public enum WorkLogMethod
	{
		System,
		New,
		Update,
		Delete,
		SpecialOperation
	}

	/// <summary>Writes the work log: a WorkLogs row for each operation a user carried out.</summary>
	public class WorkLogger
	{
		public static WorkLogger Instance { get; } = new WorkLogger();

		public void Log(CurrentUserEnvironment aEnvironment, Entities aContext, WorkLogModule aModule, WorkLogMethod aMethod, string aMessage)
		{
			// With no environment or no current user, the user id becomes 0.
			Log(aEnvironment, aContext, aModule, aMethod, aMessage, aEnvironment?.CurrentUser?.UserID ?? 0);
		}

		public void Log(CurrentUserEnvironment aEnvironment, Entities aContext, WorkLogModule aModule, WorkLogMethod aMethod, string aMessage, int aUserId)
		{
			// User 0 is stored as a null UserID.
			aContext.WorkLogs.Add(new WorkLog
			{
				UserID = aUserId == 0 ? (int?)null : aUserId,
				Module = aModule.ToString(),
				Method = aMethod.ToString(),
				Message = aMessage,
				CreationDate = DateTime.Now
			});
			// SaveChanges writes every pending change tracked by aContext, not only this row.
			aContext.SaveChanges();
		}
	}
}
