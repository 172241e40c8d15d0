using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using ImprovedSetup.RegistryAccess;

namespace ImprovedSetup.Utilities.Http
{
  public static class IgnoreCertificateErrorsHandler
  {
    /// <summary>
    /// Adds the Callback that will ignore Server Certification if the respective registry is enabled.
    /// </summary>
    public static void AddServerCertificateValidationCallback()
    {
      // Any value other than missing, empty or exactly "0" enables this, including text such as
      // "false".
      if (IgnoreCertificateErrors())
      {
        ServicePointManager.ServerCertificateValidationCallback += IgnoreValidateCertificateErrors;
      }
    }

    /// <summary>
    /// Removes the Callback that ignores Server Certification if the respective registry is enabled.
    /// </summary>
    public static void RemoveServerCertificateValidationCallback()
    {
      // The registry is read again here, not remembered from the Add call. Add and Remove only
      // pair up if the value is unchanged in between.
      if (IgnoreCertificateErrors())
      {
        ServicePointManager.ServerCertificateValidationCallback -= IgnoreValidateCertificateErrors;
        ServicePointManager.ServerCertificateValidationCallback = null;
      }
    }

    /// <summary>
    /// Reads IgnoreCertificateErrors registry value to see if this functionality is enabled.
    /// </summary>
    private static bool IgnoreCertificateErrors()
    {
      bool willIgnoreCertificateErrors = false;

      string readValue = RegistryReader.ReadFromRegistry(RegistryConstants.ElmerixRegistryRoot, RegistryConstants.IgnoreCertificateErrors);
      if (!string.IsNullOrEmpty(readValue) && !readValue.Equals("0"))
      {
        willIgnoreCertificateErrors = true;
      }
      return willIgnoreCertificateErrors;
    }

    /// <summary>
    /// Delegate that always returns true, ignoring the validation.
    /// </summary>
    private static bool IgnoreValidateCertificateErrors(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
      // Accepts any certificate whatever the policy errors. The callback is AppDomain-wide, so it
      // applies to every request while attached.
      return true;
    }
  }
}
