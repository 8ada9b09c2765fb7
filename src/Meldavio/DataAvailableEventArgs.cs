namespace Meldavio {
    /// <summary>
    /// Carries one chunk of an entry's data; clearing ContinueOperation stops the read.
    /// </summary>
    public class DataAvailableEventArgs : System.EventArgs {
        public DataAvailableEventArgs(byte[] data) {
            Data = data;
            ContinueOperation = true;
        }

        public byte[] Data { get; private set; }

        public bool ContinueOperation { get; set; }
    }
}
