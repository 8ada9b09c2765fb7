/*
 * Tests ZipArchive against a zip that Write builds with SharpZipLib in a per-test temporary
 * directory. One test checks listing in write order, sizes, compression and extraction, including
 * overwriting a longer existing file. The other checks that a wrong password raises ZipException
 * and that the right one then extracts the same entry.
 */
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace ArchiveLib.Tests
{
	public class ZipArchiveTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so each test gets its own directory and its
		/// own sample.zip.
		/// </summary>
		private readonly string dir = Samples.TempDirectory();

		// One stored entry and one deflated entry in a folder, encrypted when a password is given
		private string Write( string password )
		{
			string path = Path.Combine( dir, "sample.zip" );
			using ( ZipOutputStream zip = new ZipOutputStream( File.Create( path ) ) )
			{
				zip.Password = password;
				zip.PutNextEntry( new ZipEntry( "small.txt" ) { CompressionMethod = CompressionMethod.Stored } );
				zip.Write( Samples.Small, 0, Samples.Small.Length );
				zip.PutNextEntry( new ZipEntry( "folder/numbers.txt" ) );
				zip.Write( Samples.Numbers, 0, Samples.Numbers.Length );
			}
			return path;
		}

		[Fact]
		public void ListsAndExtractsEveryWay()
		{
			using ( ZipArchive archive = new ZipArchive() )
			{
				archive.Open( Write( null ) );
				IArchiveEntry[] entries = archive.GetAllEntries();
				Assert.Equal( entries.Select( e => e.ToString() ), archive.Select( e => e.ToString() ) );
				Assert.Equal( new[] { "small.txt", "folder/numbers.txt" }, entries.Select( e => e.FileName ) );
				Assert.Equal( new long[] { 14, 1492 }, entries.Select( e => e.Size ) );
				// Shows that the default method really compressed the 1492-byte entry.
				Assert.True( entries[ 1 ].CompressedSize < entries[ 1 ].Size );
				Assert.False( entries[ 1 ].IsDirectory );

				// A longer file in the way is cut to the entry's size
				string path = Path.Combine( dir, "numbers.txt" );
				// 5000 bytes exceed the 1492 to be written, so any leftover tail would make the
				// comparison fail.
				File.WriteAllBytes( path, new byte[ 5000 ] );
				archive.Extract( entries[ 1 ], path );
				Assert.Equal( Samples.Numbers, File.ReadAllBytes( path ) );

				Samples.ExtractsEveryWay( archive, entries[ 0 ], Samples.Small );
				Samples.ExtractsEveryWay( archive, entries[ 1 ], Samples.Numbers );
			}
		}

		[Fact]
		public void EncryptedEntryNeedsTheRightPassword()
		{
			string path = Write( "secret" );
			using ( ZipArchive archive = new ZipArchive() )
			{
				archive.Open( path );
				archive.Password = "wrong";
				// Index 1 is the deflated folder/numbers.txt; here the password is set before
				// listing, unlike in the 7z test.
				IArchiveEntry entry = archive.GetAllEntries()[ 1 ];
				Assert.Throws<ZipException>( () => archive.Extract( entry, new MemoryStream() ) );

				archive.Password = "secret";
				MemoryStream stream = new MemoryStream();
				archive.Extract( entry, stream );
				Assert.Equal( Samples.Numbers, stream.ToArray() );
			}
		}
	}
}
