/*
 * Appends timestamped lines to one text file and creates its folder first; a lock keeps concurrent
 * calls on the same instance from interleaving.
 */
using System;
using System.IO;

namespace Gartetix.GartetixX.Log
{
	public enum ErrorLogLevel
	{
		Debug,
		Info,
		Information = Info,
		Warning,
		Error,
		Fatal
	}

	/// <summary>Writes the program's error log: one line an entry in Logs\ErrorLog.txt beside the main ini.</summary>
	public class ErrorLogger
	{
		public static ErrorLogger StaticLogger { get; } = new ErrorLogger();

		private readonly object _lock = new object();

		/// <summary>
		/// Before the ini path is set, the log goes under the application's base folder.
		/// </summary>
		public string LogFilePath => Path.Combine(Tools.IniTools.IniPath ?? AppDomain.CurrentDomain.BaseDirectory, "Logs", "ErrorLog.txt");

		public void Log(ErrorLogLevel aLevel, object aSender, string aMessage, Exception aException = null)
		{
			// A string sender is logged as it is; any other sender is logged by its type name.
			var lSender = aSender as string ?? aSender?.GetType().Name;
			var lLine = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {aLevel} {lSender}: {aMessage}{(aException == null ? "" : " " + aException)}";
			lock (_lock)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
				File.AppendAllText(LogFilePath, lLine + Environment.NewLine);
			}
		}
	}
}
