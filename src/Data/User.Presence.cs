using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Gartetix.GartetixX.Data
{
	public partial class User
	{
		/// <summary>May the user check data out to a laptop; null follows the mobile-mode default setting.</summary>
		public bool? OfflineModeAvailable { get; set; }

		/// <summary>The licence the user holds now; null when offline.</summary>
		[NotMapped]
		public LicenceUsage ActiveLicence { get; set; }

		[NotMapped]
		public DateTime? LastLogin { get; set; }

		[NotMapped]
		public DateTime? LastLogoff { get; set; }

		/// <summary>A user is online while holding a licence.</summary>
		[NotMapped]
		public bool UserOnline => ActiveLicence != null;

		/// <summary>The last check-in is the start of the user's last session.</summary>
		[NotMapped]
		public DateTime? LastCheckIn => LastLogin;
	}
}
