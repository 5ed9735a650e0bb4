/*
 * Encrypts text with AES under a key that PBKDF2 derives from the pass phrase and a fresh random
 * salt, and decrypts it again. The result is Base64 of salt, IV and cipher text in that order.
 * Decrypt reads salt and IV back from those offsets and derives the same key, so both methods must
 * keep SaltSize, KeySize and Iterations equal.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Gartetix.GartetixX.Crypto
{
	/// <summary>AES encryption of a text with a pass phrase; salt and IV travel in front of the cipher text.</summary>
	public static class StringCipher
	{
		/// <summary>
		/// 32 bytes make the key AES-256.
		/// </summary>
		private const int KeySize = 32;
		private const int SaltSize = 16;
		private const int Iterations = 1000;

		public static string Encrypt(string aPlainText, string aPassPhrase)
		{
			var lSalt = new byte[SaltSize];
			using (var lRandom = RandomNumberGenerator.Create())
				lRandom.GetBytes(lSalt);
			using (var lAes = CreateAes(aPassPhrase, lSalt))
			{
				lAes.GenerateIV();
				using (var lStream = new MemoryStream())
				{
					lStream.Write(lSalt, 0, lSalt.Length);
					lStream.Write(lAes.IV, 0, lAes.IV.Length);
					// Disposing the CryptoStream writes the last padded block, so ToArray must
					// come after this block.
					using (var lCrypto = new CryptoStream(lStream, lAes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						var lBytes = Encoding.UTF8.GetBytes(aPlainText ?? string.Empty);
						lCrypto.Write(lBytes, 0, lBytes.Length);
					}
					return Convert.ToBase64String(lStream.ToArray());
				}
			}
		}

		public static string Decrypt(string aCipherText, string aPassPhrase)
		{
			var lAll = Convert.FromBase64String(aCipherText);
			var lSalt = new byte[SaltSize];
			Array.Copy(lAll, lSalt, SaltSize);
			using (var lAes = CreateAes(aPassPhrase, lSalt))
			{
				var lIv = new byte[lAes.BlockSize / 8];
				Array.Copy(lAll, SaltSize, lIv, 0, lIv.Length);
				lAes.IV = lIv;
				// With a 16-byte salt and a 16-byte AES block, the cipher text starts at byte 32.
				var lOffset = SaltSize + lIv.Length;
				using (var lStream = new MemoryStream(lAll, lOffset, lAll.Length - lOffset))
				using (var lCrypto = new CryptoStream(lStream, lAes.CreateDecryptor(), CryptoStreamMode.Read))
				using (var lReader = new StreamReader(lCrypto, Encoding.UTF8))
					return lReader.ReadToEnd();
			}
		}

		private static Aes CreateAes(string aPassPhrase, byte[] aSalt)
		{
			var lAes = Aes.Create();
			using (var lKey = new Rfc2898DeriveBytes(aPassPhrase, aSalt, Iterations))
				lAes.Key = lKey.GetBytes(KeySize);
			return lAes;
		}
	}
}
