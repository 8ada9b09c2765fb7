/*
 * Presents a SharpZipLib ZipEntry as an IArchiveEntry; the properties read the wrapped entry, and
 * FileName is its Name as stored in the zip.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace ArchiveLib
{
	// Entry of a zip archive, a view over SharpZipLib's ZipEntry
	public class ZipArchiveEntry : IArchiveEntry
	{
		public ZipArchiveEntry( ZipEntry entry )
		{
			Entry = entry;
		}

		public ZipEntry Entry { get; private set; }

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
			get { return Entry.Name; }
		}

		public override string ToString()
		{
			// Directories print with a trailing backslash.
			return FileName + ( IsDirectory ? "\\" : "" ) + ": " + CompressedSize + "/" + Size;
		}
	}
}
