namespace Meldavio {
    /// <summary>
    /// Carries the path of the volume that was expected; a handler sets VolumeName to the path to
    /// read instead, or clears ContinueOperation to give up.
    /// </summary>
    public class MissingVolumeEventArgs : System.EventArgs {
        public MissingVolumeEventArgs(string volumeName) {
            VolumeName = volumeName;
            ContinueOperation = true;
        }

        public string VolumeName { get; set; }

        public bool ContinueOperation { get; set; }
    }
}
