/*
 * String counterpart of CryptoBytes2. The new format is "$C", the Grade number and ":" followed by
 * the Base64 of Weave's output without its binary header; with Grade 2 the prefix is "$C2:". On
 * decryption, text starting with "$C" must carry exactly the current prefix. Anything else goes to
 * CryptoString's legacy path with Quill when that is allowed. Failures surface as
 * CryptographicException.
 */
using System;
using System.Security.Cryptography;

namespace Ralvero.Common.Data
{
	public sealed class CryptoString2
	{
		private const string Lead = "$C";

		private CryptoBytes2 Loom { get; }

		public bool LastDecryptoWasLegacy { get; private set; }

		public CryptoString2(
			byte[] key,
			bool useSyntheticIv = false,
			bool allowLegacyDecrypto = false,
			string legacyKey = null,
			bool useLegacyDefaultKey = false,
			bool useLegacyEncrypto = false )
		{
			Loom = new CryptoBytes2(
				key,
				useSyntheticIv,
				allowLegacyDecrypto,
				legacyKey,
				useLegacyDefaultKey,
				useLegacyEncrypto );
		}

		public CryptoString2(
			string key,
			bool useSyntheticIv = false,
			bool allowLegacyDecrypto = false,
			string legacyKey = null,
			bool useLegacyDefaultKey = false,
			bool useLegacyEncrypto = false )
		{
			Loom = new CryptoBytes2(
				key,
				useSyntheticIv,
				allowLegacyDecrypto,
				legacyKey,
				useLegacyDefaultKey,
				useLegacyEncrypto );
		}

		public bool UseSyntheticIv => Loom.UseSyntheticIv;

		public bool AllowLegacyDecrypto => Loom.AllowLegacyDecrypto;

		public bool UseLegacyDefaultKey => Loom.UseLegacyDefaultKey;

		public bool UseLegacyEncrypto => Loom.UseLegacyEncrypto;

		public string Encrypto( string str )
		{
			if ( str == null )
				throw new ArgumentNullException( "str" );

			if ( UseLegacyEncrypto )
				return CryptoString.Encrypto( str, Loom.Quill );

			// The text prefix carries the version, so Weave omits the binary header here and
			// Unweave restores it before checking the tag.
			return Prefix() + Convert.ToBase64String(
				Loom.Weave( str.EncodeToBytes(), false ) );
		}

		public string Decrypto( string str )
		{
			bool unused;
			return Decrypto( str, out unused );
		}

		public string Decrypto( string str, out bool legacy )
		{
			if ( str == null )
				throw new ArgumentNullException( "str" );

			if ( str == "" )
				throw CryptoBytes2.Fault( "Decryption failed." );

			string result;

			if ( Stamped( str ) )
			{
				var prefix = Prefix();

				// A stamped string with another version, such as "$C3:", throws rather than
				// falling back to legacy.
				if ( !str.StartsWith( prefix, StringComparison.Ordinal ) )
					throw CryptoBytes2.Fault( "Unsupported format version." );

				byte[] data;

				try
				{
					// Bad Base64 gives the same generic failure as a bad tag.
					data = Convert.FromBase64String( str.Substring( prefix.Length ) );
				}
				catch ( FormatException )
				{
					throw CryptoBytes2.Fault( "Decryption failed." );
				}

				legacy = false;
				result = Loom.Unweave( data, false ).DecodeToStr();
			}
			else
			{
				if ( !AllowLegacyDecrypto )
					throw CryptoBytes2.Fault( "Legacy format is not allowed." );

				try
				{
					// Legacy errors of any type are wrapped so callers see only
					// CryptographicException.
					result = CryptoString.Decrypto( str, Loom.Quill );
				}
				catch ( Exception e )
				{
					throw new CryptographicException( "Decryption failed.", e );
				}

				legacy = true;
			}

			LastDecryptoWasLegacy = legacy;
			return result;
		}

		internal static bool Stamped( string str )
			=> str != null && str.StartsWith( Lead, StringComparison.Ordinal );

		private static string Prefix()
			=> Lead + CryptoBytes2.Grade + ":";
	}
}
