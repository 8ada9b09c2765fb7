using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace ArchiveLib
{
	// Zip format implementation, based on ICSharpCode's SharpZipLib
	public class ZipArchive : IArchive
	{
		private ICSharpCode.SharpZipLib.Zip.ZipFile file;

		// Returns the filename of the archive
		public string FileName
		{
			get
			{
				return file.Name;
			}
		}

		// Used to set the password for the archive
		public string Password
		{
			set
			{
				file.Password = value;
			}
		}

		// Destructor used to ensure the file is closed and archive freed
		~ZipArchive()
		{
			Dispose();
		}

		// Opens the archive with the given filename.
		// This function should be called after instanciation 
		public void Open( string filename )
		{
			// Every other member goes through this field, so Open must run before any of them.
			file = new ICSharpCode.SharpZipLib.Zip.ZipFile( filename );
		}

		// Returns all the entries contained in this archive
		public IArchiveEntry[] GetAllEntries()
		{
			IArchiveEntry[] entries = new IArchiveEntry[ file.Count ];

			for ( int i = 0; i < file.Count; i++ )
				entries[i] = new ZipArchiveEntry( file[ i ] );

			return entries;
		}

		// Extracts the given entry into new file and throws away any existing file with the same name
		public void Extract( IArchiveEntry entry, string filename )
		{
			ZipArchiveEntry zipEntry = entry as ZipArchiveEntry;

			using ( Stream data = file.GetInputStream( zipEntry.Entry ) )
			using ( FileStream fs = File.OpenWrite(filename) )
			{
				// File.OpenWrite keeps an existing file's contents, so the length is set to the
				// entry size to drop leftover bytes; an old 10 MB file receiving a 2 MB entry ends
				// at 2 MB.
				fs.SetLength( zipEntry.Size );
				DoExtract( zipEntry, data, fs );
			}
		}

		// Extracts the given entry into a stream
		public void Extract( IArchiveEntry entry, Stream output )
		{
			ZipArchiveEntry zipEntry = entry as ZipArchiveEntry;
			using ( Stream data = file.GetInputStream( zipEntry.Entry ) )
				DoExtract( zipEntry, data, output );
		}

		// Extracts the given entry to a byte array. 
		// The buffer must have the length of at least ArchiveEntry.Size bytes
		public void Extract( IArchiveEntry entry, byte[] buffer )
		{
			Extract( entry, new MemoryStream( buffer ) );
		}

		// Performs the extraction
		private void DoExtract( ZipArchiveEntry entry, Stream input, Stream output )
		{
			// The buffer is capped at 1 MiB; a 300-byte entry gets a 300-byte buffer, and a
			// zero-size entry skips the loop entirely.
			byte[] buffer = new byte[ System.Math.Min( 1024 * 1024, entry.Size ) ];

			long bytesLeft = entry.Size;

			while ( bytesLeft > 0 )
			{
				int bytes = input.Read( buffer, 0, (int)System.Math.Min(buffer.Length, bytesLeft) );

				// Reading nothing before Size bytes have arrived means the data ended early;
				// throwing here stops an endless loop.
				if ( bytes <= 0 )
					throw new IOException();

				output.Write( buffer, 0, bytes );
				bytesLeft -= bytes;
			}
		}


		// Disposes the object and frees the associated memory
		public void Dispose()
		{
			// Clearing the field makes a second call, such as the finalizer after an explicit
			// Dispose, do nothing.
			if ( file != null )
			{
				file.Close();
				file = null;
			}
		}

		// Returns an enumerator for walking through all the archive entries
		public IEnumerator<IArchiveEntry> GetEnumerator()
		{
			return new ZipArchiveEnumerator( file );
		}

		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
