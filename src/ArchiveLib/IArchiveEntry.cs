/*
 * Read-only view of one archive entry's directory flag, sizes and name.
 */
namespace ArchiveLib {
    public interface IArchiveEntry {
        bool IsDirectory { get; }
        long CompressedSize { get; }
        long Size { get; }
        string FileName { get; }
    }
}
