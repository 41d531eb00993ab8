/*
 * Authenticated encryption of byte arrays: AES-256 in CBC mode with PKCS7 padding, followed by an
 * HMAC-SHA256 tag over the header, IV and ciphertext. The constructor turns the seed into three
 * 32-byte subkeys through Sprout: Harbor for AES, Lantern for the tag, and Meadow for synthetic
 * IVs. A string key is stretched by Knead first, and a byte key is copied by Copy. The output is
 * laid out as Crest (7 bytes), the Grade byte, a 16-byte IV, the ciphertext and a 32-byte tag.
 * Decrypto recognizes that layout by its Crest prefix and sends anything else to CryptoBytes' DES
 * path when legacy decryption is allowed.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace Ralvero.Common.Data
{
	public sealed class CryptoBytes2
	{
		/// <summary>
		/// Format version byte written after Crest; Marked rejects data that carries any other
		/// value.
		/// </summary>
		internal const byte Grade = 2;

		/// <summary>
		/// Minimum character count of a string key, enforced by Knead.
		/// </summary>
		internal const int Brim = 8;

		/// <summary>
		/// AES block and IV size in bytes, and the minimum length of a byte key.
		/// </summary>
		private const int Pace = 16;

		/// <summary>
		/// Length of the HMAC-SHA256 tag appended to every new-format output.
		/// </summary>
		private const int Stamp = 32;

		private const int Girth = 32;

		/// <summary>
		/// Key handed to CryptoBytes for legacy calls; it stays empty when UseLegacyDefaultKey is
		/// chosen.
		/// </summary>
		internal string Quill { get; } = "";

		private byte[] Harbor { get; }

		private byte[] Lantern { get; }

		private byte[] Meadow { get; }

		public bool UseSyntheticIv { get; }

		public bool AllowLegacyDecrypto { get; }

		public bool UseLegacyDefaultKey { get; }

		public bool UseLegacyEncrypto { get; }

		/// <summary>
		/// Set only after a successful decryption, to the legacy flag of that call.
		/// </summary>
		public bool LastDecryptoWasLegacy { get; private set; }

		public CryptoBytes2(
			byte[] key,
			bool useSyntheticIv = false,
			bool allowLegacyDecrypto = false,
			string legacyKey = null,
			bool useLegacyDefaultKey = false,
			bool useLegacyEncrypto = false )
			: this(
				Copy( key ),
				useSyntheticIv,
				allowLegacyDecrypto,
				legacyKey,
				useLegacyDefaultKey,
				useLegacyEncrypto, 0 )
		{
		}

		public CryptoBytes2(
			string key,
			bool useSyntheticIv = false,
			bool allowLegacyDecrypto = false,
			string legacyKey = null,
			bool useLegacyDefaultKey = false,
			bool useLegacyEncrypto = false )
			: this(
				Knead( key ),
				useSyntheticIv,
				allowLegacyDecrypto,
				legacyKey,
				useLegacyDefaultKey,
				useLegacyEncrypto, 0 )
		{
		}

		/// <summary>
		/// The unused int only separates this signature from the public byte[] constructor. The
		/// rules are: legacy encryption requires legacy decryption, and legacy decryption needs
		/// exactly one of legacyKey or useLegacyDefaultKey. The seed is always a private copy or
		/// derived array, so it is wiped in finally.
		/// </summary>
		private CryptoBytes2(
			byte[] seed,
			bool useSyntheticIv,
			bool allowLegacyDecrypto,
			string legacyKey,
			bool useLegacyDefaultKey,
			bool useLegacyEncrypto,
			int dummy )
		{
			try
			{
				if ( useLegacyEncrypto && !allowLegacyDecrypto )
				{
					throw new ArgumentException(
						"allowLegacyDecrypto is required when useLegacyEncrypto is true." );
				}

				if ( allowLegacyDecrypto )
				{
					if ( useLegacyDefaultKey &&
						!string.IsNullOrEmpty( legacyKey ) )
					{
						throw new ArgumentException(
							"legacyKey and useLegacyDefaultKey cannot be specified at the same time." );
					}

					if ( !useLegacyDefaultKey && string.IsNullOrEmpty( legacyKey ) )
					{
						throw new ArgumentException(
							"legacyKey or useLegacyDefaultKey is required when allowLegacyDecrypto is true." );
					}

					if ( !useLegacyDefaultKey )
						Quill = legacyKey;
				}

				UseSyntheticIv = useSyntheticIv;
				AllowLegacyDecrypto = allowLegacyDecrypto;
				UseLegacyDefaultKey = allowLegacyDecrypto && useLegacyDefaultKey;
				UseLegacyEncrypto = useLegacyEncrypto;

				// Each subkey is HMAC-SHA256 keyed by the seed over Badge plus a distinct usage
				// byte, so the three keys differ from one another.
				Harbor = Sprout( seed, 0x01 );
				Lantern = Sprout( seed, 0x02 );
				Meadow = Sprout( seed, 0x03 );
			}
			finally
			{
				Array.Clear( seed, 0, seed.Length );
			}
		}

		public byte[] Encrypto( byte[] bytes )
		{
			if ( bytes == null )
				throw new ArgumentNullException( "bytes" );

			if ( UseLegacyEncrypto )
				return CryptoBytes.Encrypto( bytes, Quill );

			return Weave( bytes, true );
		}

		public byte[] Decrypto( byte[] bytes )
		{
			bool unused;
			return Decrypto( bytes, out unused );
		}

		public byte[] Decrypto( byte[] bytes, out bool legacy )
		{
			if ( bytes == null )
				throw new ArgumentNullException( "bytes" );

			if ( bytes.Length == 0 )
				throw Fault( "Decryption failed." );

			byte[] result;

			// Data without the Crest prefix is treated as legacy, but Crest followed by another
			// version byte throws in Marked instead.
			if ( Marked( bytes ) )
			{
				legacy = false;
				result = Unweave( bytes, true );
			}
			else
			{
				legacy = true;
				result = Relic( bytes );
			}

			LastDecryptoWasLegacy = legacy;
			return result;
		}

		private static bool Marked( byte[] bytes )
		{
			if ( bytes.Length < Crest.Length + 1 )
				return false;

			if ( !bytes.Take( Crest.Length ).SequenceEqual( Crest ) )
				return false;

			if ( bytes[ Crest.Length ] != Grade )
				throw Fault( "Unsupported format version." );

			return true;
		}

		private byte[] Relic( byte[] bytes )
		{
			if ( !AllowLegacyDecrypto )
				throw Fault( "Legacy format is not allowed." );

			try
			{
				return CryptoBytes.Decrypto( bytes, Quill );
			}
			catch ( Exception e )
			{
				throw new CryptographicException( "Decryption failed.", e );
			}
		}

		internal byte[] Weave( byte[] plain, bool head )
		{
			var badge = Badge();

			// A synthetic IV is the first 16 bytes of an HMAC over the header and the plaintext,
			// so equal plaintexts give equal output; otherwise the IV is 16 random bytes.
			var iv = UseSyntheticIv
				? Tally( Meadow, badge.Concat( plain ) ).Take( Pace ).ToArray()
				: Scatter( Pace );

			byte[] cipher;

			using ( var crypto = Loom() )
			using ( var encryptor = crypto.CreateEncryptor( Harbor, iv ) )
			{
				cipher = encryptor.TransformFinalBlock( plain, 0, plain.Length );
			}

			var body = badge.Concat( iv ).Concat( cipher ).ToArray();
			// For a 5-byte plaintext, padding gives 16 bytes of ciphertext and full is 8+16+16+32
			// = 72 bytes; with head false the 8-byte header is dropped, leaving 64, though the tag
			// still covers it.
			var full = body.Concat( Tally( Lantern, body ) ).ToArray();

			return ( head ? full : full.Skip( Crest.Length + 1 ) ).ToArray();
		}

		internal byte[] Unweave( byte[] data, bool head )
		{
			// Without a header, Badge is put back in front so the tag and offsets match what Weave
			// produced.
			var full = head ? data : Badge().Concat( data ).ToArray();
			// For 72 bytes: 72-8-16-32 = 16; anything below one block or not a whole number of
			// blocks is rejected.
			var cipherLength = full.Length - ( Crest.Length + 1 ) - Pace - Stamp;

			if ( cipherLength < Pace || cipherLength % Pace != 0 )
				throw Fault( "Decryption failed." );

			var body = full.Take( full.Length - Stamp ).ToArray();

			// The tag is checked before any decryption, so altered data fails without reaching
			// AES.
			if ( !Echo(
				Tally( Lantern, body ),
				full.Skip( body.Length ).ToArray() ) )
			{
				throw Fault( "Decryption failed." );
			}

			var iv = full.Skip( Crest.Length + 1 ).Take( Pace ).ToArray();

			try
			{
				using ( var crypto = Loom() )
				using ( var decryptor = crypto.CreateDecryptor( Harbor, iv ) )
				{
					return decryptor.TransformFinalBlock(
						full, Crest.Length + 1 + Pace, cipherLength );
				}
			}
			catch ( CryptographicException )
			{
				// Padding errors produce the same message as a bad tag.
				throw Fault( "Decryption failed." );
			}
		}

		internal static byte[] Badge()
			=> Crest.Concat( new byte[] { Grade } ).ToArray();

		private static SymmetricAlgorithm Loom()
		{
			// KeySize 256 matches the 32-byte Harbor, and BlockSize 128 matches Pace.
			var crypto = Aes.Create();

			crypto.Mode = CipherMode.CBC;
			crypto.Padding = PaddingMode.PKCS7;
			crypto.KeySize = 256;
			crypto.BlockSize = 128;

			return crypto;
		}

		private static byte[] Tally(
			byte[] key, System.Collections.Generic.IEnumerable<byte> data )
		{
			using ( var hmac = new HMACSHA256( key ) )
				return hmac.ComputeHash( data as byte[] ?? data.ToArray() );
		}

		private static byte[] Sprout( byte[] seed, byte usage )
			=> Tally( seed, Badge().Concat( new byte[] { usage } ) );

		private static byte[] Knead( string key )
		{
			if ( key == null )
				throw new ArgumentNullException( "key" );

			if ( key.Length < Brim )
			{
				throw new ArgumentException(
					string.Format( "key must be at least {0} characters.", Brim ), "key" );
			}

			// The stretched result is Girth bytes; the raw encoding is wiped afterwards.
			var raw = key.EncodeToBytes();

			try
			{
				return Stretch(
					raw,
					Badge().Concat( new byte[] { 0x53 } ).ToArray(),
					10000, Girth );
			}
			finally
			{
				Array.Clear( raw, 0, raw.Length );
			}
		}

		/// <summary>
		/// Follows the PBKDF2 layout with HMAC-SHA256: for each block number, the salt plus the
		/// big-endian number is hashed, then rehashed laps-1 times with every round XORed into the
		/// output. The blocks are concatenated and cut to length, so 32 bytes needs one block and
		/// 40 would keep 8 bytes of a second.
		/// </summary>
		internal static byte[] Stretch( byte[] pwd, byte[] salt, int laps, int length )
		{
			var list = new System.Collections.Generic.List<byte>();

			using ( var hmac = new HMACSHA256( pwd ) )
			{
				var block = 1;

				while ( list.Count < length )
				{
					var seed = hmac.ComputeHash(
						salt.Concat( new[]
						{
							(byte)( block >> 24 ), (byte)( block >> 16 ),
							(byte)( block >> 8 ), (byte)block
						} ).ToArray() );

					var output = (byte[])seed.Clone();

					for ( var i = 1; i < laps; i++ )
					{
						seed = hmac.ComputeHash( seed );

						for ( var j = 0; j < output.Length; j++ )
							output[ j ] ^= seed[ j ];
					}

					list.AddRange( output );
					block++;
				}

				return list.Take( length ).ToArray();
			}
		}

		private static byte[] Copy( byte[] key )
		{
			if ( key == null )
				throw new ArgumentNullException( "key" );

			if ( key.Length < Pace )
			{
				throw new ArgumentException(
					string.Format( "key must be at least {0} bytes.", Pace ), "key" );
			}

			// A clone, so the constructor's wipe leaves the caller's array intact.
			return (byte[])key.Clone();
		}

		private static byte[] Scatter( int count )
		{
			var bytes = new byte[ count ];

			using ( var rng = RandomNumberGenerator.Create() )
			{
				rng.GetBytes( bytes );
				return bytes;
			}
		}

		/// <summary>
		/// Every byte is compared with no early exit, so the time taken does not depend on where
		/// the first difference lies; the attributes keep the loop as written.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization )]
		private static bool Echo( byte[] a, byte[] b )
		{
			if ( a.Length != b.Length )
				return false;

			int diff = 0;

			for ( int i = 0; i < a.Length; i++ )
				diff |= a[ i ] ^ b[ i ];

			return diff == 0;
		}

		internal static CryptographicException Fault( string message )
			=> new CryptographicException( message );

		private static byte[] Crest { get; }
			= new byte[] { 0x9E, 0x3B, 0xD1, 0x47, 0x6A, 0xF2, 0x0C };
	}
}
