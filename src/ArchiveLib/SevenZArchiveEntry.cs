/*
 * Presents a SharpCompress 7z entry as an IArchiveEntry; each property reads the wrapped entry on
 * every call, and the name is its Key.
 */
using SharpCompress.Archives.SevenZip;

namespace ArchiveLib
{
	// Entry of a 7z archive, a view over SharpCompress's SevenZipArchiveEntry
	public class SevenZArchiveEntry : IArchiveEntry
	{
		public SevenZArchiveEntry( SevenZipArchiveEntry entry )
		{
			Entry = entry;
		}

		public SevenZipArchiveEntry Entry { get; private set; }

		public bool IsDirectory
		{
			get { return Entry.IsDirectory; }
		}

		public long CompressedSize
		{
			get { return Entry.CompressedSize; }
		}

		public long Size
		{
			get { return Entry.Size; }
		}

		public string FileName
		{
			get { return Entry.Key; }
		}

		public override string ToString()
		{
			// A directory prints with a trailing backslash after its name.
			return FileName + ( IsDirectory ? "\\" : "" ) + ": " + CompressedSize + "/" + Size;
		}
	}
}
