namespace Meldavio {
    /// <summary>
    /// Carries how many bytes of an entry were read so far; clearing ContinueOperation stops the
    /// read.
    /// </summary>
    public class ExtractionProgressEventArgs : System.EventArgs {
        public ExtractionProgressEventArgs(string fileName, long fileSize, long bytesExtracted) {
            FileName = fileName;
            FileSize = fileSize;
            BytesExtracted = bytesExtracted;
            ContinueOperation = true;
        }

        public string FileName { get; private set; }

        public long FileSize { get; private set; }

        public long BytesExtracted { get; private set; }

        public bool ContinueOperation { get; set; }
    }
}
