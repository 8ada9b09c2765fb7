/*
 * Signature for handlers that take a sender and ExtractionProgressEventArgs.
 */
namespace Meldavio {
    public delegate void ExtractionProgressHandler(object sender, ExtractionProgressEventArgs e);
}
