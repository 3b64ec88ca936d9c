namespace Solritro.Client.Core
{
    /// <summary>
    /// Result of fatal error processing
    /// </summary>
    public enum FatalErrorResult
    {
        OK = 0,
        Cancel = 1,
        Fix = 2,
        Quit = OK,
        Retry = Fix,
    }
}
