/*
 * Signature for handlers that take a sender and MissingVolumeEventArgs.
 */
namespace Meldavio {
    public delegate void MissingVolumeHandler(object sender, MissingVolumeEventArgs e);
}
