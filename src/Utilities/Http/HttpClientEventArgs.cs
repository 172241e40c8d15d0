/*
 * Carries download progress for event handlers: bytes received so far, plus a total size and a
 * percentage that are nullable and may be absent, all fixed at construction.
 */
using System;
using System.Net.Http;
using System.Windows;
using System.Windows.Threading;

namespace ImprovedSetup.Utilities.Http
{
  public class HttpClientEventArgs : EventArgs
  {
    public HttpClientEventArgs(long? totalFileSize, long totalBytesDownloaded, double? progressPercentage)
    {
      TotalFileSize = totalFileSize;
      TotalBytesDownloaded = totalBytesDownloaded;
      ProgressPercentage = progressPercentage;
    }

    public long? TotalFileSize { get; private set; }
    public long TotalBytesDownloaded { get; private set; }
    public double? ProgressPercentage { get; private set; }
  }
}
