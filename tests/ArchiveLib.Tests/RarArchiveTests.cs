/*
 * Tests RarArchive and its Unrar reader on RAR archives that RarMaker writes into a temporary
 * directory: a plain archive with a file, a folder and a 100000-byte file; one with an encrypted
 * entry; and a two-volume set. They cover listing, extraction in and out of order, the reader's
 * events, stopping a read from a handler, passwords given by property or by event, and volume
 * switching.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Meldavio;
using Xunit;

namespace ArchiveLib.Tests
{
	public class RarArchiveTests
	{
		private readonly string dir = Samples.TempDirectory();
		private static readonly byte[] Small = Encoding.ASCII.GetBytes( "hello rar" );
		/// <summary>
		/// These 100000 bytes exceed one 64 KiB read in Unrar.Test, so the data arrives in several
		/// chunks.
		/// </summary>
		private static readonly byte[] Large = Enumerable.Range( 0, 100000 ).Select( i => (byte)( i * 7 ) ).ToArray();

		private string Write( string name, byte[] content )
		{
			string path = Path.Combine( dir, name );
			File.WriteAllBytes( path, content );
			return path;
		}

		private string Plain()
		{
			return Write( "plain.rar", RarMaker.Volume( 0, 0x4000,
				RarMaker.Stored( "a.txt", Small, Small ),
				RarMaker.Directory( "dir" ),
				RarMaker.Stored( "dir\\large.bin", Large, Large ) ) );
		}

		private string Encrypted()
		{
			return Write( "secret.rar", RarMaker.Volume( 0, 0x4000,
				RarMaker.Stored( "a.txt", Small, Small ),
				RarMaker.Encrypted( "hidden.txt", Large, "secret" ) ) );
		}

		// A two-volume set whose second entry is split across the volumes
		private string Volumes()
		{
			// The split falls at byte 60000, so large.bin's data starts in part1 and ends in
			// part2.
			byte[] first = Large.Take( 60000 ).ToArray();
			byte[] second = Large.Skip( 60000 ).ToArray();
			// part2 is written first. Only part1's path is returned, and the reader finds part2 by
			// raising the part number in that name.
			Write( "set.part2.rar", RarMaker.Volume( 0x0011, 0x4000, RarMaker.Stored( "large.bin", second, Large, 0x01 ) ) );
			return Write( "set.part1.rar", RarMaker.Volume( 0x0111, 0x4001,
				RarMaker.Stored( "a.txt", Small, Small ),
				RarMaker.Stored( "large.bin", first, Large, 0x02 ) ) );
		}

		[Fact]
		public void ListsAndExtractsEveryWay()
		{
			using ( RarArchive archive = new RarArchive() )
			{
				archive.Open( Plain() );
				Assert.Equal( Path.Combine( dir, "plain.rar" ), archive.FileName );

				List<string> seen = new List<string>();
				foreach ( IArchiveEntry entry in archive )
				{
					seen.Add( entry.ToString() );
					// During the listing the current entry is read where it stands
					if ( entry.FileName == "a.txt" )
					{
						byte[] buffer = new byte[ entry.Size ];
						archive.Extract( entry, buffer );
						Assert.Equal( Small, buffer );
					}
				}
				// Stored names with a backslash come back with a slash, while the directory's
				// backslash is the one ToString adds.
				Assert.Equal( new[] { "a.txt: 9/9", "dir\\: 0/0", "dir/large.bin: 100000/100000" }, seen );

				IArchiveEntry[] entries = archive.GetAllEntries();
				Assert.Equal( seen, entries.Select( e => e.ToString() ) );
				Assert.True( entries[ 1 ].IsDirectory );

				// After the listing, entries are reached again by reopening, in any order
				Samples.ExtractsEveryWay( archive, entries[ 2 ], Large );
				// a.txt comes before the entry just read, which a forward-only reader reaches only
				// by reopening.
				Samples.ExtractsEveryWay( archive, entries[ 0 ], Small );
			}
		}

		[Fact]
		public void OpenFailsOnMissingOrOtherFiles()
		{
			// File.OpenRead in Unrar.Open throws FileNotFoundException for the missing path; the
			// text file fails the RAR signature check instead.
			Assert.Throws<FileNotFoundException>( () => new RarArchive().Open( Path.Combine( dir, "none.rar" ) ) );
			Assert.ThrowsAny<Exception>( () => new RarArchive().Open( Write( "text.rar", Small ) ) );
		}

		[Fact]
		public void ReaderRaisesFileDataAndProgressEvents()
		{
			Unrar unrar = new Unrar();
			List<string> files = new List<string>();
			List<int> chunks = new List<int>();
			List<string> progress = new List<string>();
			unrar.NewFile += ( s, e ) => files.Add( e.FileInfo.FileName );
			unrar.DataAvailable += ( s, e ) => chunks.Add( e.Data.Length );
			unrar.ExtractionProgress += ( s, e ) => progress.Add( e.FileName + " " + e.BytesExtracted + "/" + e.FileSize );
			unrar.Open( Plain() );

			Assert.True( unrar.ReadHeader() );
			unrar.Skip();
			Assert.True( unrar.ReadHeader() );
			Assert.True( unrar.CurrentFile.IsDirectory );
			Assert.True( unrar.ReadHeader() );
			unrar.Test();
			Assert.False( unrar.ReadHeader() );
			unrar.Close();

			Assert.Equal( new[] { "a.txt", "dir", "dir/large.bin" }, files );
			Assert.Equal( Large.Length, chunks.Sum() );
			// 100000 bytes exceed the 64 KiB buffer, so at least two chunks must arrive.
			Assert.True( chunks.Count > 1 );
			Assert.Equal( "dir/large.bin 100000/100000", progress.Last() );
		}

		[Fact]
		public void HandlerStopsTheRead()
		{
			Unrar unrar = new Unrar();
			int chunks = 0;
			unrar.DataAvailable += ( s, e ) => chunks++;
			// Clearing ContinueOperation after the first chunk breaks Test's loop. Disposing the
			// entry stream then passes over the rest, so the next header read finds the end.
			unrar.ExtractionProgress += ( s, e ) => e.ContinueOperation = false;
			unrar.Open( Plain() );
			unrar.ReadHeader();
			unrar.ReadHeader();
			unrar.ReadHeader();
			unrar.Test();
			Assert.Equal( 1, chunks );
			Assert.False( unrar.ReadHeader() );
			unrar.Close();
		}

		[Fact]
		public void EncryptedEntryTakesThePasswordFromTheEvent()
		{
			Unrar unrar = new Unrar();
			MemoryStream data = new MemoryStream();
			int asked = 0;
			// Password starts null, so Test raises PasswordRequired once. The password the handler
			// sets differs from the one the reader was opened with, so Test reopens and reads back
			// to hidden.txt.
			unrar.PasswordRequired += ( s, e ) => { asked++; e.Password = "secret"; };
			unrar.DataAvailable += ( s, e ) => data.Write( e.Data, 0, e.Data.Length );
			unrar.Open( Encrypted() );
			unrar.ReadHeader();
			unrar.ReadHeader();
			unrar.Test();
			Assert.False( unrar.ReadHeader() );
			unrar.Close();

			Assert.Equal( 1, asked );
			Assert.Equal( Large, data.ToArray() );
		}

		[Fact]
		public void EncryptedEntryExtractsWithPasswordAndFailsWithout()
		{
			string path = Encrypted();
			using ( RarArchive archive = new RarArchive() )
			{
				archive.Open( path );
				IArchiveEntry[] entries = archive.GetAllEntries();
				Assert.Equal( "hidden.txt: 100000/100000", entries[ 1 ].ToString() );
				// No handler answers PasswordRequired, so the encrypted data is read with no
				// password and the read throws.
				Assert.ThrowsAny<Exception>( () => archive.Extract( entries[ 1 ], new byte[ Large.Length ] ) );

				// The failed Extract left processed true, so this one reopens the reader, which is
				// handed the new password.
				archive.Password = "secret";
				byte[] buffer = new byte[ Large.Length ];
				archive.Extract( entries[ 1 ], buffer );
				Assert.Equal( Large, buffer );
			}
			using ( RarArchive archive = new RarArchive() )
			{
				// Set before Open, the password is kept and handed to the reader when it is
				// created.
				archive.Password = "secret";
				archive.Open( path );
				byte[] buffer = new byte[ Large.Length ];
				archive.Extract( archive.GetAllEntries()[ 1 ], buffer );
				Assert.Equal( Large, buffer );
			}
		}

		[Fact]
		public void VolumeSetReadsWholeAndRaisesNewVolume()
		{
			string path = Volumes();
			using ( RarArchive archive = new RarArchive() )
			{
				archive.Open( path );
				IArchiveEntry[] entries = archive.GetAllEntries();
				Assert.Equal( new[] { "a.txt", "large.bin" }, entries.Select( e => e.FileName ) );
				MemoryStream stream = new MemoryStream();
				archive.Extract( entries[ 1 ], stream );
				Assert.Equal( Large, stream.ToArray() );
			}

			Unrar unrar = new Unrar();
			List<string> volumes = new List<string>();
			unrar.NewVolume += ( s, e ) => volumes.Add( e.VolumeName );
			// After part2 the next name, set.part3.rar, does not exist and no entry goes on into
			// it. The volume list therefore ends without MissingVolume, and only part2 is
			// reported.
			unrar.MissingVolume += ( s, e ) => volumes.Add( "missing " + e.VolumeName );
			unrar.Open( path );
			while ( unrar.ReadHeader() )
				unrar.Test();
			unrar.Close();
			Assert.Equal( new[] { Path.Combine( dir, "set.part2.rar" ) }, volumes );
		}

		[Fact]
		public void MissingVolumeTakesThePathFromTheEvent()
		{
			string path = Volumes();
			string moved = Path.Combine( dir, "moved.rar" );
			// Moving part2 away makes the reader miss the volume while large.bin goes on into it.
			File.Move( Path.Combine( dir, "set.part2.rar" ), moved );

			Unrar unrar = new Unrar();
			MemoryStream data = new MemoryStream();
			string missing = null;
			unrar.MissingVolume += ( s, e ) => { missing = e.VolumeName; e.VolumeName = moved; };
			unrar.DataAvailable += ( s, e ) => data.Write( e.Data, 0, e.Data.Length );
			unrar.Open( path );
			unrar.ReadHeader();
			unrar.ReadHeader();
			unrar.Test();
			Assert.False( unrar.ReadHeader() );
			unrar.Close();
			Assert.Equal( Path.Combine( dir, "set.part2.rar" ), missing );
			Assert.Equal( Large, data.ToArray() );

			// With no handler to give a path the read fails
			unrar = new Unrar();
			unrar.Open( path );
			unrar.ReadHeader();
			unrar.ReadHeader();
			// Without a handler, VolumeName stays at the missing path. The existence check fails,
			// so Test throws once the reader needs the next volume.
			Assert.Throws<FileNotFoundException>( () => unrar.Test() );
			unrar.Close();
		}
	}
}
