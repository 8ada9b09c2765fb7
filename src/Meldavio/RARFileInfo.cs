namespace Meldavio {
    /// <summary>
    /// Header of one entry, as the reader found it.
    /// </summary>
    public class RARFileInfo {
        public string FileName { get; internal set; }

        public long PackedSize { get; internal set; }

        public long UnpackedSize { get; internal set; }

        public bool IsDirectory { get; internal set; }
    }
}
