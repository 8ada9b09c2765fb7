/*
 * Wraps one INDIVIDUALINFO record as an IArchiveEntry. The constructor copies its name and
 * directory flag into fields once, and the sizes are read from the stored record on each call.
 */
namespace ArchiveLib
{
	public class LzhArchiveEntry : IArchiveEntry
	{
		private Unlha32.INDIVIDUALINFO info;
		string filename;
		bool directory;
		
		public unsafe LzhArchiveEntry(Unlha32.INDIVIDUALINFO info)
		{
			this.info = info;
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
			// A folder gets a trailing backslash, so a folder named folder/ prints as folder/\:
			// 0/0.
			return FileName + (IsDirectory ? "\\":"")+ ": " + CompressedSize + "/" + Size;
		}
	}
}
