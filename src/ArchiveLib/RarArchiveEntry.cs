/*
 * Adapts a RARFileInfo to IArchiveEntry by forwarding each property to the wrapped info object.
 */
using Meldavio;

namespace ArchiveLib {
    public class RarArchiveEntry : IArchiveEntry {
        public RarArchiveEntry(RARFileInfo entry) {
            Entry = entry;
        }

        public RARFileInfo Entry { get; set; }

        public bool IsDirectory {
            get { return Entry.IsDirectory; }
        }

        public long CompressedSize {
            get { return Entry.PackedSize; }
        }

        public long Size {
            get { return Entry.UnpackedSize; }
        }

        public string FileName {
            get { return Entry.FileName; }
        }

        /// <summary>
        /// Produces the name, a backslash for directories, then packed/unpacked sizes; a 10-byte
        /// packed, 25-byte file "a.txt" gives "a.txt: 10/25".
        /// </summary>
        public override string ToString() {
            return FileName + (IsDirectory ? @"\" : "") + ": " + CompressedSize + @"/" + Size;
        }
    }
}
