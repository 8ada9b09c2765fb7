/*
 * Signature for handlers that take a sender and NewVolumeEventArgs.
 */
namespace Meldavio {
    public delegate void NewVolumeHandler(object sender, NewVolumeEventArgs e); 
}
