using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

using Nomad.Archive.SevenZip;

namespace ArchiveLib
{
	// 7-Zip format stub; lists no entries and extracts nothing
	public class SevenZArchive : IArchive
	{
		// Returns the filename of the archive
		public string FileName
		{
			get
			{
				// No archive file is held, so this is always null.
				return null;
			}
		}

		// Used to set the password for the archive
		public string Password
		{
			set
			{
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
			// Only the 7-Zip format's class id and COM type are looked up; no archive file is
			// read.
			Guid cid2 = SevenZipFormat.GetClassIdFromKnownFormat( KnownSevenZipFormat.SevenZip );

			Type type2 = Type.GetTypeFromCLSID( cid2 );
		}

		// Returns all the entries contained in this archive
		public IArchiveEntry[] GetAllEntries()
		{
			// An empty array rather than null lets callers loop over the result without a null
			// check.
			IArchiveEntry[] entries = new IArchiveEntry[ 0 ];

			return entries;
		}

		// Extracts the given entry into a file
		public void Extract( IArchiveEntry entry, string filename )
		{
		}

		// Extracts the given entry into a stream
		public void Extract( IArchiveEntry entry, Stream output )
		{
		}

		// Extracts the given entry to a byte array
		public void Extract( IArchiveEntry entry, byte[] buffer )
		{
		}

		// Performs the extraction
		private void DoExtract( ZipArchiveEntry entry, Stream input, Stream output )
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
