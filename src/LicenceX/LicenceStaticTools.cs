using System.Linq;
using Gartetix.GartetixX.Data;

namespace Gartetix.GartetixX.LicenceX
{
	public static class LicenceStaticTools
	{
		/// <summary>The user's licence usage leaves laptop mode: a mobile check-out licence becomes a desktop licence again.</summary>
		public static void ChangeLicenceBackFromLaptopMode(Entities aContext, int aUserId, bool aSaveChanges)
		{
			var lUserName = aContext.Users.Where(s => s.UserID == aUserId).Select(s => s.UserName).FirstOrDefault();
			foreach (var lUsage in aContext.LicenceUsages.Where(s => s.GartetixUserName == lUserName && s.IsCurrentlyInLaptopMode).ToList())
			{
				lUsage.IsCurrentlyInLaptopMode = false;
				if (lUsage.InternalLicenceType == InternalLicenceType.MobileCheckout)
					lUsage.InternalLicenceType = InternalLicenceType.Desktop;
			}
			if (aSaveChanges)
				aContext.SaveChanges();
		}
	}
}
