using System;
using System.Linq;
using Gartetix.GartetixX.Log;

namespace Gartetix.GartetixX.Data
{
	/// <summary>Writes the program's data.</summary>
	public static partial class XControllerSave
	{
		/// <summary>Deletes the LicenceUsages rows of the user: the user is disconnected and the licences are free.</summary>
		public static bool DeleteLicenceUsageForUserName(CurrentUserEnvironment aEnvironment, string aUserName, Entities aContext, out Status_LicenceUsage aStatus)
		{
			try
			{
				aContext.LicenceUsages.RemoveRange(aContext.LicenceUsages.Where(s => s.GartetixUserName == aUserName).ToList());
				aContext.SaveChanges();
				aEnvironment.Log(ErrorLogLevel.Information, typeof(XControllerSave).Name, $"Licence usage of {aUserName} deleted.");
				aStatus = Status_LicenceUsage.Success;
				return true;
			}
			catch (Exception lExc)
			{
				aEnvironment.Log(ErrorLogLevel.Error, typeof(XControllerSave).Name, $"Could not delete the licence usage of {aUserName}.", lExc);
				aStatus = Status_LicenceUsage.UnExpectedError;
				return false;
			}
		}
	}
}
