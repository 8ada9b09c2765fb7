using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.Checksum;

namespace ArchiveLib.Tests
{
	// Writes RAR 4 archives with stored entries, since no tool here makes RAR archives
	internal static class RarMaker
	{
		// A volume: the marker, a main header, the file blocks and an end block
		public static byte[] Volume( int mainFlags, int endFlags, params byte[][] files )
		{
			MemoryStream ms = new MemoryStream();
			ms.Write( new byte[] { 0x52, 0x61, 0x72, 0x21, 0x1A, 0x07, 0x00 }, 0, 7 );
			Block( ms, 0x73, mainFlags, new byte[ 6 ], new byte[ 0 ] );
			foreach ( byte[] file in files )
				ms.Write( file, 0, file.Length );
			Block( ms, 0x7B, endFlags, new byte[ 0 ], new byte[ 0 ] );
			return ms.ToArray();
		}

		// A stored entry, or a part of one: flags 0x02 go on into the next volume, 0x01 come from
		// the one before; the CRC is of the part while it goes on, else of the whole file
		public static byte[] Stored( string name, byte[] part, byte[] whole, int flags = 0 )
		{
			return FileBlock( name, part, whole.Length, Crc( ( flags & 0x02 ) != 0 ? part : whole ), flags, 0x20, null );
		}

		public static byte[] Directory( string name )
		{
			return FileBlock( name, new byte[ 0 ], 0, 0, 0xE0, 0x10, null );
		}

		// A stored entry encrypted with the RAR 3 scheme
		public static byte[] Encrypted( string name, byte[] data, string password )
		{
			byte[] salt = { 1, 2, 3, 4, 5, 6, 7, 8 };
			byte[] raw = Encoding.Unicode.GetBytes( password );
			Array.Resize( ref raw, raw.Length + salt.Length );
			salt.CopyTo( raw, raw.Length - salt.Length );

			MemoryStream hashed = new MemoryStream();
			byte[] iv = new byte[ 16 ];
			byte[] key = new byte[ 16 ];
			using ( SHA1 sha = SHA1.Create() )
			{
				for ( int i = 0; i < 0x40000; i++ )
				{
					hashed.Write( raw, 0, raw.Length );
					hashed.Write( new byte[] { (byte)i, (byte)( i >> 8 ), (byte)( i >> 16 ) }, 0, 3 );
					if ( i % 0x4000 == 0 )
						iv[ i / 0x4000 ] = sha.ComputeHash( hashed.GetBuffer(), 0, (int)hashed.Length )[ 19 ];
				}
				byte[] digest = sha.ComputeHash( hashed.GetBuffer(), 0, (int)hashed.Length );
				for ( int i = 0; i < 16; i++ )
					key[ i ] = digest[ i / 4 * 4 + 3 - i % 4 ];
			}

			byte[] packed = new byte[ ( data.Length + 15 ) / 16 * 16 ];
			data.CopyTo( packed, 0 );
			using ( Aes aes = Aes.Create() )
			{
				aes.Mode = CipherMode.CBC;
				aes.Padding = PaddingMode.None;
				packed = aes.CreateEncryptor( key, iv ).TransformFinalBlock( packed, 0, packed.Length );
			}
			return FileBlock( name, packed, data.Length, Crc( data ), 0x04 | 0x400, 0x20, salt );
		}

		private static byte[] FileBlock( string name, byte[] packed, long size, uint crc, int flags, uint attributes, byte[] salt )
		{
			byte[] bytes = Encoding.ASCII.GetBytes( name );
			MemoryStream body = new MemoryStream();
			BinaryWriter w = new BinaryWriter( body );
			w.Write( (uint)packed.Length );
			w.Write( (uint)size );
			w.Write( (byte)2 );
			w.Write( crc );
			w.Write( 0x50210000u );
			w.Write( (byte)29 );
			w.Write( (byte)0x30 );
			w.Write( (ushort)bytes.Length );
			w.Write( attributes );
			w.Write( bytes );
			if ( salt != null )
				w.Write( salt );

			MemoryStream ms = new MemoryStream();
			Block( ms, 0x74, 0x8000 | flags, body.ToArray(), packed );
			return ms.ToArray();
		}

		// Writes a block whose header CRC is the low 16 bits of the CRC32 from its type byte on
		private static void Block( Stream output, byte type, int flags, byte[] body, byte[] data )
		{
			byte[] head = new byte[ 7 + body.Length ];
			head[ 2 ] = type;
			head[ 3 ] = (byte)flags;
			head[ 4 ] = (byte)( flags >> 8 );
			head[ 5 ] = (byte)head.Length;
			head[ 6 ] = (byte)( head.Length >> 8 );
			body.CopyTo( head, 7 );
			uint crc = Crc( head, 2 );
			head[ 0 ] = (byte)crc;
			head[ 1 ] = (byte)( crc >> 8 );
			output.Write( head, 0, head.Length );
			output.Write( data, 0, data.Length );
		}

		private static uint Crc( byte[] data, int offset = 0 )
		{
			Crc32 crc = new Crc32();
			crc.Update( new ArraySegment<byte>( data, offset, data.Length - offset ) );
			return (uint)crc.Value;
		}
	}
}
