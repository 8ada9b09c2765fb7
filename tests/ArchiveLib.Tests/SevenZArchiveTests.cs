/*
 * Tests SevenZArchive on the prebuilt sample.7z and secret.7z: listing, extraction by file, buffer
 * and stream through Samples.ExtractsEveryWay, and a password check where a wrong password must
 * fail before the right one works on the same entry.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ArchiveLib.Tests
{
	public class SevenZArchiveTests
	{
		[Fact]
		public void ListsAndExtractsEveryWay()
		{
			using ( SevenZArchive archive = new SevenZArchive() )
			{
				archive.Open( Samples.Data( "sample.7z" ) );
				Assert.Equal( Samples.Data( "sample.7z" ), archive.FileName );
				IArchiveEntry[] entries = archive.GetAllEntries();
				Assert.Equal( new[] { "folder/numbers.txt", "small.txt" }, entries.Select( e => e.FileName ) );
				// 1492 is the length of Samples.Numbers: 1092 digits for 1 to 400 plus 400
				// newlines; 14 is the length of Samples.Small.
				Assert.Equal( new long[] { 1492, 14 }, entries.Select( e => e.Size ) );
				Assert.Equal( entries.Select( e => e.ToString() ), archive.Select( e => e.ToString() ) );

				Samples.ExtractsEveryWay( archive, entries[ 0 ], Samples.Numbers );
				Samples.ExtractsEveryWay( archive, entries[ 1 ], Samples.Small );
			}
		}

		[Fact]
		public void EncryptedEntryNeedsTheRightPassword()
		{
			using ( SevenZArchive archive = new SevenZArchive() )
			{
				archive.Open( Samples.Data( "secret.7z" ) );
				IArchiveEntry entry = archive.GetAllEntries()[ 0 ];
				archive.Password = "wrong";
				// The exception type is not pinned, so any failure passes.
				Assert.ThrowsAny<Exception>( () => archive.Extract( entry, new MemoryStream() ) );

				// Set after the listing, the password still reaches the entries listed before it
				archive.Password = "secret";
				MemoryStream stream = new MemoryStream();
				archive.Extract( entry, stream );
				Assert.Equal( Samples.Numbers, stream.ToArray() );
			}
		}
	}
}
