/*
 * Callback signatures for download completion and progress updates carrying HttpClientEventArgs.
 */
namespace ImprovedSetup.Utilities.Http
{
    public delegate void DownloadCompletedHandler();
    public delegate void ProgressChangedHandler(object sender, HttpClientEventArgs e);
}
