/*
 * Callback signature that reports the transfer progress of a named file as an integer.
 */
namespace Tormelio.Client.Core
{
    public delegate void FileTransferProgressDelegate(string name, int pct);
}
