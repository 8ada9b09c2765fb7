/*
 * Reads the archive's entry list once, through the Unlha32 find-first/find-next calls, opening the
 * handle if needed and closing it afterwards. MoveNext and Current then walk that cached list.
 */
using System;
using System.Collections.Generic;

namespace ArchiveLib
{
	public class LzhArchiveEnumerator : IEnumerator<IArchiveEntry>
	{
		private LzhArchive archive;
		private LzhArchiveEntry entry;
		private List<LzhArchiveEntry> entries;
		public IArchiveEntry Current
		{
			get{ return entry; }
		}

		object System.Collections.IEnumerator.Current
		{
			get{ return entry; }
		}

		/// <summary>
		/// -1 sits before the first entry, so the first MoveNext yields index 0.
		/// </summary>
		private int pos=-1;

		public LzhArchiveEnumerator(LzhArchive archive)
		{
			this.archive = archive;
			Reset();
			// The handle is closed after every listing, so a later one opens the archive again
			if(archive.handle == IntPtr.Zero) archive.Open(archive.FileName);
			entries = new List<LzhArchiveEntry>();
			unsafe{
				Unlha32.INDIVIDUALINFO info;
				
				int stat = Unlha32.UnlhaFindFirstW(archive.handle, @"*.*",&info);
				// Any nonzero status ends the listing.
				while(stat == 0)
				{
					entries.Add(new LzhArchiveEntry(info));
					stat = Unlha32.UnlhaFindNextW(archive.handle, &info);
				}
			}
			archive.Close();
		}
		
		public void Dispose()
		{
			archive.Close();
		}
		
		public bool MoveNext()
		{
			pos++;
			// Past the end, pos keeps growing until Reset.
			if(pos >= entries.Count) return false;
			entry = entries[pos];
			return true;
		}
		
		public void Reset()
		{
			entry = null;
			pos=-1;
		}
	}
}
