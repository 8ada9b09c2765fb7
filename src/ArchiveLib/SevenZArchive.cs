using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

using Nomad.Archive.SevenZip;
using SharpCompress.Archives.SevenZip;
using SharpCompress.Readers;

namespace ArchiveLib
{
	// 7-Zip format implementation, based on SharpCompress
	public class SevenZArchive : IArchive
	{
		internal SevenZipArchive file;
		private string filename;
		private string password;

		// Returns the filename of the archive
		public string FileName
		{
			get
			{
				return filename;
			}
		}

		// Used to set the password for the archive
		public string Password
		{
			set
			{
				// SharpCompress takes the password only when it opens the archive, so an open
				// archive is opened again with it.
				password = value;
				if ( file != null )
					Load();
			}
		}

		// Destructor calling Dispose
		~SevenZArchive()
		{
			Dispose();
		}

		// Opens the archive with the given filename.
		// This function should be called after instanciation 
		public void Open( string filename )
		{
			Guid classId = SevenZipFormat.GetClassIdFromKnownFormat( KnownSevenZipFormat.SevenZip );

			Type type = Type.GetTypeFromCLSID( classId );

			this.filename = filename;
			Load();
		}

		// Opens the archive file with the password set so far
		private void Load()
		{
			Dispose();
			file = SevenZipArchive.Open( filename, new ReaderOptions { Password = password } );
		}

		// Returns all the entries contained in this archive
		public IArchiveEntry[] GetAllEntries()
		{
			return new List<IArchiveEntry>( this ).ToArray();
		}

		// Extracts the given entry into a file
		public void Extract( IArchiveEntry entry, string filename )
		{
			using ( FileStream fs = File.Create( filename ) )
				Extract( entry, fs );
		}

		// Extracts the given entry into a stream
		public void Extract( IArchiveEntry entry, Stream output )
		{
			using ( Stream data = GetInputStream( entry ) )
				DoExtract( entry as SevenZArchiveEntry, data, output );
		}

		// Extracts the given entry to a byte array
		public void Extract( IArchiveEntry entry, byte[] buffer )
		{
			Extract( entry, new MemoryStream( buffer ) );
		}

		// Opens the entry's data in the archive as it is open now, which is a new one when the
		// password was set after the entry was listed
		private Stream GetInputStream( IArchiveEntry entry )
		{
			foreach ( SevenZipArchiveEntry e in file.Entries )
				if ( e.Key == entry.FileName )
					return e.OpenEntryStream();

			throw new FileNotFoundException( "Entry not in archive", entry.FileName );
		}

		// Performs the extraction
		private void DoExtract( SevenZArchiveEntry entry, Stream input, Stream output )
		{
			// Same capped-buffer copy as the Zip version: at most 1 MiB per read, and a read of
			// nothing before Size bytes arrive throws.
			byte[] buffer = new byte[ System.Math.Min( 1024 * 1024, entry.Size ) ];

			long bytesLeft = entry.Size;

			while ( bytesLeft > 0 )
			{
				int bytes = input.Read( buffer, 0, (int)System.Math.Min(buffer.Length, bytesLeft) );

				if ( bytes <= 0 )
					throw new IOException();

				output.Write( buffer, 0, bytes );
				bytesLeft -= bytes;
			}
		}


		// Disposes the object
		public void Dispose()
		{
			if ( file != null )
			{
				file.Dispose();
				file = null;
			}
		}

		// Returns an enumerator for walking through all the archive entries
		public IEnumerator<IArchiveEntry> GetEnumerator()
		{
			return new SevenZArchiveEnumerator( this );
		}

		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
