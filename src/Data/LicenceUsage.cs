using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Gartetix.GartetixX.Data
{
	public enum InternalLicenceType
	{
		Desktop,
		MobileCheckout,
		Collab,
		SchedulerJob
	}

	public enum Status_LicenceUsage
	{
		Success,
		UnExpectedError
	}

	/// <summary>One licence in use: a row per logged-in user, removed when the user logs off.</summary>
	public class LicenceUsage
	{
		public int LicenceUsageID { get; set; }
		public string GartetixUserName { get; set; }
		public InternalLicenceType InternalLicenceType { get; set; }
		public bool IsCollabLicence { get; set; }
		public bool IsCurrentlyInLaptopMode { get; set; }
		public string ComputerName { get; set; }
		public string LocalIPAddress { get; set; }

		/// <summary>The image of the licence type that the presence monitor shows.</summary>
		[NotMapped]
		public DevExpress.Utils.Svg.SvgImage BindingLicenceImage { get; set; }
	}

	/// <summary>One session of a user: when the licence was taken and given back.</summary>
	public class LicenceLog
	{
		public int LicenceLogID { get; set; }
		public int UserID { get; set; }
		public DateTime StartDateTime { get; set; }
		public DateTime? EndDateTime { get; set; }
	}
}
