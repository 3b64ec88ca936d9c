namespace Tormelio.Client.Core
{
    /// <summary>
    /// Represents file storage mechanism 
    /// </summary>
    public interface IFileStore
    {
        void UploadFile(string sourceFile, string fileReference, string fileName, FileTransferProgressDelegate onProgress);

        /// <summary>
        /// Downloads a file from service and stores it in the given target file,
        /// Returns full name of downloaded file;
        /// </summary>
        /// <param name="fileReference">Specifies the name of stored file on the data service</param>
        /// <param name="fileName">The name of uploaded file</param>
        /// <param name="targetFile">Specifies the target file (which would be overwritten)</param>
        string DownloadFile(string fileReference, string fileName, string targetFile, FileTransferProgressDelegate onProgress);
    }
}
