namespace Gartetix.GartetixX.Crypto
{
	/// <summary>The pass phrases the program encrypts its own stored values with.</summary>
	public static class CryptoTools
	{
		public static string GetConnectionStringPassPhrase() => "Gartetix.GartetixX.ConnectionString";
	}
}
