namespace Meldavio {
    /// <summary>
    /// A handler sets Password for the encrypted entry, or clears ContinueOperation to read it
    /// without one.
    /// </summary>
    public class PasswordRequiredEventArgs : System.EventArgs {
        public PasswordRequiredEventArgs() {
            ContinueOperation = true;
        }

        public string Password { get; set; }

        public bool ContinueOperation { get; set; }
    }
}
