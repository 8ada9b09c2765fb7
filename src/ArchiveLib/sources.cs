using System;
using System.Collections.Generic;

namespace ArchiveLib
{
	/// <summary>
	/// Reads every entry up front in the constructor and closes the archive, so MoveNext and Reset
	/// only walk the cached list and never touch the native handle.
	/// </summary>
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
				
				// Any nonzero status ends the loop, so an empty archive or a failed first call
				// leaves the list empty rather than throwing.
				int stat = Unlha32.UnlhaFindFirstW(archive.handle, @"*.*",&info);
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

	public class LzhArchiveEntry : IArchiveEntry
	{
		private Unlha32.INDIVIDUALINFO info;
		string filename;
		bool directory;
		
		public unsafe LzhArchiveEntry(Unlha32.INDIVIDUALINFO info)
		{
			this.info = info;
			// Requires szFileName to be a null-terminated UTF-16 buffer; it is copied into a
			// managed string before the struct is reused.
			filename =  new string((char*)info.szFileName);
			// A folder's own entry is stored with the method -lhd-
			directory = new string((char*)info.szMode) == "-lhd-";
		}
		
		public bool IsDirectory
		{
			get{ return directory;}
		}
		
		public long CompressedSize
		{
			get{ return info.dwCompressedSize;}
		}
		
		public long Size
		{
			get{ return info.dwOriginalSize;}
		}
		
		public string FileName
		{
			get{ return filename;}
		}
		
		public override string ToString()
		{
			return FileName + (IsDirectory ? "\\":"")+ ": " + CompressedSize + "/" + Size;
		}
	}
}
