using System;
using Gartetix.GartetixX.Log;

namespace Gartetix.GartetixX.Data
{
	/// <summary>The logged-in user and what the session knows about them.</summary>
	public class CurrentUserEnvironment
	{
		public User CurrentUser { get; set; }

		public bool IsHostingUser { get; set; }

		public void Log(ErrorLogLevel aLevel, object aSender, string aMessage, Exception aException = null)
		{
			ErrorLogger.StaticLogger.Log(aLevel, aSender, $"[{CurrentUser?.UserName}] {aMessage}", aException);
		}
	}
}
