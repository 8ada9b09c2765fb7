namespace Meldavio {
    /// <summary>
    /// Carries the path of the volume that reading moves on to; clearing ContinueOperation stops
    /// before it.
    /// </summary>
    public class NewVolumeEventArgs : System.EventArgs {
        public NewVolumeEventArgs(string volumeName) {
            VolumeName = volumeName;
            ContinueOperation = true;
        }

        public string VolumeName { get; private set; }

        public bool ContinueOperation { get; set; }
    }
}
