/*
 * String front end to CryptoBytes: text is UTF-8 encoded, encrypted and Base64 encoded, and
 * decryption reverses those steps. Each call is routed through a Memoizer keyed by a Pair of text
 * and key, with FrontCore or BackCore as the producer. The Synchronized attribute locks the public
 * entry points on the type, which also serializes use of the two Memoizers.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;

namespace Ralvero.Common.Data
{
	public static class CryptoString
	{
		public static string Encrypto( string str )
			=> Encrypto( str, "" );

		[MethodImpl( MethodImplOptions.Synchronized )]
		public static string Encrypto( this string str, string key )
		{
			// A null key is treated as "", so both forms map to the same Pair.
			key = key ?? "";

			return FrontNotes.Get( new Pair( str, key ) );
		}

		[MethodImpl( MethodImplOptions.Synchronized )]
		private static string FrontCore( string str, string key )
			=> Convert.ToBase64String(
				CryptoBytes.Encrypto( Encoding.UTF8.GetBytes( str ), key ) );


		/// <summary>True when str decrypts (without key), i.e. it looks like Encrypto's output.</summary>
		public static bool StrCanCrypto( this string str )
		{
			// Any exception from decoding or decrypting counts as false.
			try { Decrypto( str ); return true; }
			catch ( Exception ) { return false; }
		}

		public static string Decrypto( string str )
			=> Decrypto( str, "" );

		[MethodImpl( MethodImplOptions.Synchronized )]
		public static string Decrypto( this string str, string key )
		{
			key = key ?? "";

			return BackNotes.Get( new Pair( str, key ) );
		}

		[MethodImpl( MethodImplOptions.Synchronized )]
		private static string BackCore( string str, string key )
			=> CryptoBytes.Decrypto( Convert.FromBase64String( str ), key )
				.DecodeToStr( Encoding.UTF8 );

		private static Memoizer<Pair, string> FrontNotes { get; }
		private static Memoizer<Pair, string> BackNotes { get; }

		static CryptoString()
		{
			FrontNotes = new Memoizer<Pair, string>(
				x => FrontCore( x.A, x.B ) )
				{
					MaxCount = 20,
					MaxTime = IntMixIn.Hour( 1 )
				};

			BackNotes = new Memoizer<Pair, string>(
				x => BackCore( x.A, x.B ) )
				{
					MaxCount = 20,
					MaxTime = IntMixIn.Hour( 1 )
				};
		}

		/// <summary>
		/// As a struct, Pair's default equality compares both strings by value.
		/// </summary>
		private struct Pair
		{
			public string A { get; }
			public string B { get; }

			public Pair( string a, string b ) { A = a; B = b; }
		}
	}
}
