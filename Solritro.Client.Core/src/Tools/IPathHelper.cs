/*
 * Resolves path strings through ParsePath and exposes standard folders for the program, its data,
 * the user's application data and documents.
 */
namespace Solritro.Client.Core.Tools
{
    public interface IPathHelper
    {
        //core methods
        string ParsePath(string path);

        //common program paths
        string ProgramStartupPath { get; }
        string ProgramFilesDirectory { get; }
        string ProgramDataDirectory { get; }
        string AppDataDirectory { get; }
        string UserDocumentsDirectory { get; }
        string WindowsDocumentsRoot { get; }
    }
}
