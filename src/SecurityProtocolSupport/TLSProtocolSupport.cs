/*
 * Sets the process-wide ServicePointManager protocol set to the widest TLS combination the runtime
 * accepts, dropping the newest version on each NotSupportedException until only TLS 1.0 remains.
 */
namespace ImprovedSetup.SecurityProtocolSupport
{
  using System;
  using System.Net;

  public static class TLSProtocolSupport
  {
    public static void TryProtocolUpgrade()
    {
      try
      {
        // This setting is global to the application domain, so it only affects connections made
        // after this call.
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
      }
      catch (NotSupportedException)
      {
        try
        {
          ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
        }
        catch (NotSupportedException)
        {
          try
          {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
          }
          catch (NotSupportedException)
          {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
          }
        }
      }
    }
  }
}
