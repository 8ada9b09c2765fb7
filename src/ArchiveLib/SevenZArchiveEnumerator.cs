/*
 * Steps through the entry list of the SevenZArchive's file, wrapping each SharpCompress entry in a
 * new SevenZArchiveEntry as it is reached.
 */
using System.Collections;
using System.Collections.Generic;
using SharpCompress.Archives.SevenZip;

namespace ArchiveLib
{
	// Walks a 7z archive's entries in order
	public class SevenZArchiveEnumerator : IEnumerator<IArchiveEntry>
	{
		private SevenZArchive archive;
		private IEnumerator<SevenZipArchiveEntry> entries;
		private SevenZArchiveEntry entry;

		public SevenZArchiveEnumerator( SevenZArchive archive )
		{
			this.archive = archive;
			Reset();
		}

		public IArchiveEntry Current
		{
			get { return entry; }
		}

		object IEnumerator.Current
		{
			get { return entry; }
		}

		public bool MoveNext()
		{
			if ( !entries.MoveNext() )
				return false;

			// Each step wraps anew, so two passes give different objects for the same entry.
			entry = new SevenZArchiveEntry( entries.Current );
			return true;
		}

		public void Reset()
		{
			entries = archive.file.Entries.GetEnumerator();
			// Current is null before the first MoveNext and after a Reset.
			entry = null;
		}

		public void Dispose()
		{
			entries.Dispose();
		}
	}
}
