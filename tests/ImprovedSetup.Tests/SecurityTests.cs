/*
 * Checks that the TLS upgrade leaves Tls12 enabled, and that the certificate callback is installed
 * only when IgnoreCertificateErrors is "1" and can be removed again. Both tests change
 * ServicePointManager for the whole process, so each restores the previous value in finally.
 */
using System.Net;
using System.Net.Security;
using ImprovedSetup.RegistryAccess;
using ImprovedSetup.SecurityProtocolSupport;
using ImprovedSetup.Utilities.Http;
using Xunit;

namespace ImprovedSetup.Tests
{
    public class SecurityTests
    {
        [Fact]
        public void ProtocolUpgradeLeavesTls12Enabled()
        {
            SecurityProtocolType previous = ServicePointManager.SecurityProtocol;
            try
            {
                // Starting from plain Tls shows the upgrade itself adds Tls12; the & mask checks
                // that flag whatever other protocols remain.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                TLSProtocolSupport.TryProtocolUpgrade();
                Assert.Equal(SecurityProtocolType.Tls12, ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls12);
            }
            finally
            {
                ServicePointManager.SecurityProtocol = previous;
            }
        }

        [Fact]
        public void CertificateErrorsAreIgnoredOnlyWhenTheRegistrySaysSo()
        {
            RemoteCertificateValidationCallback previous = ServicePointManager.ServerCertificateValidationCallback;
            using (ElmerixKey key = new ElmerixKey(RegistryConstants.IgnoreCertificateErrors))
            {
                try
                {
                    ServicePointManager.ServerCertificateValidationCallback = null;

                    key.Set(RegistryConstants.IgnoreCertificateErrors, "0");
                    IgnoreCertificateErrorsHandler.AddServerCertificateValidationCallback();
                    // With "0" no callback is installed, so the property stays null.
                    Assert.Null(ServicePointManager.ServerCertificateValidationCallback);

                    key.Set(RegistryConstants.IgnoreCertificateErrors, "1");
                    IgnoreCertificateErrorsHandler.AddServerCertificateValidationCallback();
                    // With "1" the installed callback accepts a chain error. Null certificate and
                    // chain are enough here, because only the error flags are passed for it to
                    // judge.
                    Assert.True(ServicePointManager.ServerCertificateValidationCallback(this, null, null, SslPolicyErrors.RemoteCertificateChainErrors));

                    IgnoreCertificateErrorsHandler.RemoveServerCertificateValidationCallback();
                    // Removal sets the property back to null.
                    Assert.Null(ServicePointManager.ServerCertificateValidationCallback);
                }
                finally
                {
                    ServicePointManager.ServerCertificateValidationCallback = previous;
                }
            }
        }
    }
}
