/*
 * Steps through a ZipFile by index, wrapping each entry as it is reached; Dispose has nothing to
 * release.
 */
using System.Collections;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;

namespace ArchiveLib
{
	// Walks a zip's entries in order; the ZipFile stays open, since ZipArchive owns it
	public class ZipArchiveEnumerator : IEnumerator<IArchiveEntry>
	{
		private ZipFile file;
		private ZipArchiveEntry entry;
		private int pos;

		public ZipArchiveEnumerator( ZipFile file )
		{
			this.file = file;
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
			// pos starts at -1, so the first call reads index 0. With Count 2, calls return true,
			// true, then false, and they stay false as pos keeps growing.
			if ( ++pos >= file.Count )
				return false;

			entry = new ZipArchiveEntry( file[ pos ] );
			return true;
		}

		public void Reset()
		{
			pos = -1;
			entry = null;
		}

		public void Dispose()
		{
		}
	}
}
