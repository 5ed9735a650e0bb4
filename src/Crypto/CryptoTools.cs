using System;
using System.Security.Cryptography;
using System.Text;

namespace Gartetix.GartetixX.Crypto
{
	/// <summary>The pass phrases the program encrypts its own stored values with.</summary>
	public static class CryptoTools
	{
		// PBKDF2 (SHA-1, 100000 rounds) of the support password; the password itself is kept nowhere in the program.
		private const string SupportPasswordSalt = "7Qx0pL3vJk9sYtE2mWfA1g==";
		private const string SupportPasswordHash = "VL/PTTxsVuFTktDlsYla3tz13EHYW85fOgSS4sV0s5g=";

		public static string GetConnectionStringPassPhrase() => "Gartetix.GartetixX.ConnectionString";

		public static string GetAppStartDatePassPhrase() => "Gartetix.GartetixX.AppStartDate";

		/// <summary>True when aPassword is the support password.</summary>
		public static bool IsSupportPassword(string aPassword)
		{
			using (var lHash = new Rfc2898DeriveBytes(aPassword ?? string.Empty, Convert.FromBase64String(SupportPasswordSalt), 100000))
				return Convert.ToBase64String(lHash.GetBytes(32)) == SupportPasswordHash;
		}
	}
}
