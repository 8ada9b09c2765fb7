/*
 * Signature for handlers that take a sender and DataAvailableEventArgs.
 */
namespace Meldavio {
    public delegate void DataAvailableHandler(object sender, DataAvailableEventArgs e);
}
