/*
 * Checks the LZH format against the sample archive: its listing, its directory flags, and
 * extraction of a small, a compressed and an empty entry. It then checks the error raised once the
 * archive file is gone.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ArchiveLib.Tests
{
	public class LzhArchiveTests
	{
		[Fact]
		public void ListsTwiceAndExtractsEveryWay()
		{
			using ( LzhArchive archive = new LzhArchive() )
			{
				archive.Open( Samples.Data( "sample.lzh" ) );
				IArchiveEntry[] entries = archive.GetAllEntries();
				Assert.Equal( new[] { "small.txt: 14/14", "folder/\\: 0/0", "folder/numbers.txt: 710/1492", "empty.txt: 0/0" }, entries.Select( e => e.ToString() ) );
				// Enumerating the archive directly must give the same listing as GetAllEntries.
				Assert.Equal( entries.Select( e => e.ToString() ), archive.Select( e => e.ToString() ) );
				Assert.Equal( new[] { false, true, false, false }, entries.Select( e => e.IsDirectory ) );

				Samples.ExtractsEveryWay( archive, entries[ 0 ], Samples.Small );
				Samples.ExtractsEveryWay( archive, entries[ 2 ], Samples.Numbers );
				Samples.ExtractsEveryWay( archive, entries[ 3 ], new byte[ 0 ] );
			}
		}

		[Fact]
		public void ExtractFailsOnceTheArchiveIsGone()
		{
			string path = Path.Combine( Samples.TempDirectory(), "gone.lzh" );
			// The test deletes a copy, so the shared sample stays in place.
			File.Copy( Samples.Data( "sample.lzh" ), path );
			using ( LzhArchive archive = new LzhArchive() )
			{
				archive.Open( path );
				IArchiveEntry entry = archive.GetAllEntries()[ 0 ];
				File.Delete( path );
				Exception e = Assert.Throws<Exception>( () => archive.Extract( entry, new byte[ entry.Size ] ) );
				// The error is reported through a message ending in the hex code of
				// ERROR_ARC_FILE_OPEN.
				Assert.EndsWith( Unlha32.ERROR_ARC_FILE_OPEN.ToString( "X" ), e.Message );
			}
		}
	}
}
