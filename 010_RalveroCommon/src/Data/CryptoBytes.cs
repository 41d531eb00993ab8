/*
 * Static DES encryption and decryption of byte arrays under a string key. Each call gets an
 * ICryptoTransform from Build, which configures the shared DESCryptoServiceProvider, streams the
 * data through a CryptoStream over a MemoryStream, and closes both streams in finally. The
 * transforms, their key tags and the provider are static state shared by all callers, and the
 * Synchronized attribute makes the public entry points take a lock on the type.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace Ralvero.Common.Data
{
	public static class CryptoBytes
	{
		private static ICryptoTransform Front
		{ get; set; } = null;

		private static ICryptoTransform Back
		{ get; set; } = null;

		private static readonly DESCryptoServiceProvider Maker =
			new DESCryptoServiceProvider();

		private static string FrontTag
		{ get; set; } = "";

		private static string BackTag
		{ get; set; } = "";

		public static byte[] Encrypto( byte[] bytes )
			=> Encrypto( bytes, "" );

		[MethodImpl( MethodImplOptions.Synchronized )]
		public static byte[] Encrypto( byte[] bytes, string key )
		{
			if ( key == null )
				key = "";

			CryptoStream cst = null;
			MemoryStream mst = null;

			try
			{
				if ( ( Front == null ) || ( FrontTag != key ) || ( Keepable == false ) )
				{
					Front = Build( key, true );
					FrontTag = key;
				}

				mst = new MemoryStream();
				cst = new CryptoStream( mst, Front, CryptoStreamMode.Write );

				cst.Write( bytes, 0, bytes.Length );
				// FlushFinalBlock pads and writes the last block; without it the output would lack
				// its final block.
				cst.FlushFinalBlock();

				return mst.ToArray();
			}
			catch
			{
				// A failed call drops the transform so the next call builds a new one.
				Front = null;
				throw;
			}
			finally
			{
				cst?.Close();
				mst?.Close();
			}
		}

		[MethodImpl( MethodImplOptions.Synchronized )]
		public static byte[] Decrypto( byte[] bytes )
			=> Decrypto( bytes, "" );

		[MethodImpl( MethodImplOptions.Synchronized )]
		public static byte[] Decrypto( byte[] bytes, string key )
		{
			if ( key == null )
				key = "";

			MemoryStream mst = null;
			CryptoStream cst = null;

			try
			{
				if ( ( Back == null ) || ( BackTag != key ) || ( Keepable == false ) )
				{
					Back = Build( key, false );
					BackTag = key;
				}

				mst = new MemoryStream( bytes );
				cst = new CryptoStream( mst, Back, CryptoStreamMode.Read );

				// ReadAll drains the decrypting stream, which strips the padding.
				return cst.ReadAll();
			}
			catch
			{
				Back = null;
				throw;
			}
			finally
			{
				cst?.Close();
				mst?.Close();
			}
		}

		private static ICryptoTransform Build( string key, bool forward )
		{
			// Key bytes are the key's UTF-8 form, cut or zero-filled to 8: "abc" gives three bytes
			// followed by five zeros, and "abcdefghij" keeps only "abcdefgh". The same 8 bytes
			// serve as both key and IV.
			var keyb = ( key == "" ) ?
				ByteMixIn.Fold() :
				System.Text.Encoding.UTF8.GetBytes( key );

			var keyb2 = new byte[ 8 ];

			Array.Copy( keyb, keyb2, Math.Min( keyb.Length, 8 ) );

			try
			{
				Maker.Key = keyb2;
				Maker.IV = keyb2;

				return ( forward ) ? Maker.CreateEncryptor() : Maker.CreateDecryptor();
			}
			finally
			{
				// Both key arrays are wiped in finally, whether or not building the transform
				// succeeds.
				Array.Clear( keyb, 0, keyb.Length );
				Array.Clear( keyb2, 0, keyb2.Length );
			}
		}

		// Mono's DES transform keeps its CBC chain after the final block, so a kept transform garbles the first
		// block of every later text: each call builds its own.
		private const bool Keepable = false;
	}
}
