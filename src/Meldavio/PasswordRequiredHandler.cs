/*
 * Signature for handlers that take a sender and PasswordRequiredEventArgs.
 */
namespace Meldavio {
    public delegate void PasswordRequiredHandler(object sender, PasswordRequiredEventArgs e);
}
