/*
 * Holds the registry key paths and value names the setup reads and writes, as static get-only
 * properties returning string literals. Key paths carry no hive; RegistryReader opens them under
 * LocalMachine and then CurrentUser, in the 64-bit view before the 32-bit one on 64-bit Windows,
 * and pairs a key path with a value name from here.
 */
namespace ImprovedSetup.RegistryAccess
{
  public class RegistryConstants
  {
    public static string CitrixRegistryRootDazzle { get { return @"Software\Citrix\Dazzle"; } }
    /// <summary>
    /// WOW6432Node is where 64-bit Windows keeps keys written by 32-bit programs, so this is the
    /// 32-bit counterpart of the key above.
    /// </summary>
    public static string CitrixRegistryRootDazzle32 { get { return @"Software\WOW6432Node\Citrix\Dazzle"; } }
    /// <summary>
    /// InstallDir and Version appear twice with equal text, once for the Citrix key and once for
    /// the Elmerix key; being value names, the key they are read from decides which is meant.
    /// </summary>
    public static string CitrixSelfServicePath { get { return @"InstallDir"; } }
    public static string CitrixVersion { get { return @"Version"; } }
    public static string CitrixSelfServiceLauncher { get { return @"Launcher"; } }
    public static string CitrixAllServers { get { return @"Software\Citrix\Dazzle\Sites"; } }
    public static string CitrixServerSessionUrl { get { return @"sessionUrl"; } }
    public static string CitrixServerResourcesUrl { get { return @"resourcesUrl"; } }
    public static string CitrixServerTokenServiceUrl { get { return @"tokenServiceUrl"; } }
    public static string CitrixServerTokenValidationUrl { get { return @"tokenValidationUrl"; } }
    public static string CitrixServerLastRefreshTime { get { return @"LastRefreshTime"; } }
    public static string CitrixAppRefreshTimeout { get { return "CitrixAppRefreshTimeout"; } }
    public static string CitrixWaitForCitrixAuth { get { return @"WaitForCitrixAuth"; } }
    public static string CitrixInitialRefreshMinMs { get { return @"InitialRefreshMinMs"; } }
    public static string CitrixInitialRefreshMaxMs { get { return @"InitialRefreshMaxMs"; } }
    public static string UseARPDelay { get { return @"UseARPDelay"; } }
    /// <summary>
    /// RegistryManager writes to SOFTWARE\Elmerix through its own literal; registry key names are
    /// case-insensitive, so it reaches this same key.
    /// </summary>
    public static string ElmerixRegistryRoot { get { return @"Software\Elmerix"; } }
    public static string ElmerixHubKey { get { return @"Software\Elmerix\Hub"; } }

    public static string SVORUO { get { return @"SVORUO"; } }
    public static string SVOROS { get { return @"SVOROS"; } }
    public static string BaseUrl { get { return @"BaseUrl"; } }
    public static string InstitutionId { get { return @"InstitutionId"; } }
    public static string InstallDir { get { return @"InstallDir"; } }
    public static string MessageFormat { get { return @"MessageFormat"; } }
    public static string Version { get { return @"Version"; } }
    public static string ExternalUpdaterVersion { get { return @"ExternalUpdaterVersion"; } }
    /// <summary>
    /// The property name and the stored value name differ; lookups use the returned text
    /// S2WindowsId.
    /// </summary>
    public static string WindowsId { get { return @"S2WindowsId"; } }
    public static string ElmerixWindowsIdKey { get { return @"Software\Microsoft\Windows\CurrentVersion"; } }
    public static string ShowInitializationSplash { get { return @"ShowInitializationSplash"; } }
    public static string IgnoreSCCM { get { return @"IgnoreSCCM"; } }
    public static string IgnoreCitrix { get { return @"IgnoreCitrix"; } }
    public static string DisableUpdateChecks { get { return @"DisableUpdateChecks"; } }
    public static string DisablePreDeploy { get { return @"DisablePreDeploy"; } }

    // Streaming Core
    public static string StreamingCoreSettingsKey { get { return @"SOFTWARE\Endeavors Technologies\StreamingCore\Settings"; } }
    /// <summary>
    /// Both paths extend StreamingCoreSettingsKey as separate literals, so renaming the settings
    /// key means editing all three.
    /// </summary>
    public static string StreamingCoreAppEventKey { get { return @"SOFTWARE\Endeavors Technologies\StreamingCore\Settings\AppEvent"; } }
    public static string StreamingCoreDriverKey { get { return @"SOFTWARE\Endeavors Technologies\StreamingCore\Settings\Driver"; } }
    public static string StreamingCoreDisableLocalPagingProperty { get { return @"DisableLocalPaging"; } }
    public static string StreamingCoreAllowLocalSystemProperty { get { return @"AllowLocalSystem"; } }
    public static string StreamingCorePhysicalLayerModeProperty { get { return @"PhysicalLayerMode"; } }

    /// <summary>
    /// IgnoreCertificateErrorsHandler reads this under the Elmerix root and treats any non-empty
    /// value other than "0" as enabled.
    /// </summary>
    public static string IgnoreCertificateErrors { get { return @"IgnoreCertificateErrors"; } }
    public static string IgnoreWvd { get { return "IgnoreWVD"; } }
  }
}
