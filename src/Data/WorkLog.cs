using System;

namespace Gartetix.GartetixX.Data
{
	/// <summary>One row of the work log: who did what, in which module, when.</summary>
	public class WorkLog
	{
		public int WorkLogID { get; set; }
		public int? UserID { get; set; }
		public string Module { get; set; }
		public string Method { get; set; }
		public string Message { get; set; }
		public DateTime CreationDate { get; set; }
	}
}
