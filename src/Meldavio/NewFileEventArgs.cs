namespace Meldavio {
    /// <summary>
    /// Carries the header of the entry that was reached.
    /// </summary>
    public class NewFileEventArgs : System.EventArgs {
        public NewFileEventArgs(RARFileInfo fileInfo) {
            FileInfo = fileInfo;
        }

        public RARFileInfo FileInfo { get; private set; }
    }
}
