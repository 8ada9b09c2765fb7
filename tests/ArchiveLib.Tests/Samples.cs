using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace ArchiveLib.Tests
{
	// The files that data/sample.lzh, data/sample.7z and data/secret.7z were made of
	internal static class Samples
	{
		public static readonly byte[] Small = Encoding.ASCII.GetBytes( "hello archive\n" );
		public static readonly byte[] Numbers = Encoding.ASCII.GetBytes( string.Join( "\n", Enumerable.Range( 1, 400 ) ) + "\n" );

		public static string Data( string name )
		{
			return Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "data", name );
		}

		// Extracts the entry to a file, a byte[] and a Stream; each must give the content
		public static void ExtractsEveryWay( IArchive archive, IArchiveEntry entry, byte[] content )
		{
			string path = Path.Combine( TempDirectory(), "extracted" );
			archive.Extract( entry, path );
			Assert.Equal( content, File.ReadAllBytes( path ) );

			byte[] buffer = new byte[ entry.Size ];
			archive.Extract( entry, buffer );
			Assert.Equal( content, buffer );

			MemoryStream stream = new MemoryStream();
			archive.Extract( entry, stream );
			Assert.Equal( content, stream.ToArray() );
		}

		public static string TempDirectory()
		{
			return Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() ) ).FullName;
		}
	}
}
