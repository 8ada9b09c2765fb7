/*
 * Signature for handlers that take a sender and NewFileEventArgs.
 */
namespace Meldavio {
    public delegate void NewFileHandler(object sender, NewFileEventArgs e);
}
