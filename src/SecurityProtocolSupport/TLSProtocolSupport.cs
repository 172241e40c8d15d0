namespace ImprovedSetup.SecurityProtocolSupport
{
  using System;
  using System.Net;

  public static class TLSProtocolSupport
  {
    private const SecurityProtocolType Tls11 = (SecurityProtocolType)768;
    private const SecurityProtocolType Tls12 = (SecurityProtocolType)3072;
    private const SecurityProtocolType Tls13 = (SecurityProtocolType)12288;

    public static void TryProtocolUpgrade()
    {
      try
      {
        ServicePointManager.SecurityProtocol = Tls13 | Tls12 | Tls11 | SecurityProtocolType.Tls;
      }
      catch (NotSupportedException)
      {
        try
        {
          ServicePointManager.SecurityProtocol = Tls12 | Tls11 | SecurityProtocolType.Tls;
        }
        catch (NotSupportedException)
        {
          try
          {
            ServicePointManager.SecurityProtocol = Tls11 | SecurityProtocolType.Tls;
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
