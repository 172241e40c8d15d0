/*
 * Prints the product data and application folders, then walks the steps the setup program takes.
 * It fills the logger list, upgrades the TLS settings, installs the certificate callback when
 * configured, saves and reads back the institution id and base URL, and builds the version
 * request. When a third argument names a file holding a saved upgrade response, it reads that
 * file; no request is sent over the network. It returns 1 only when fewer than two arguments are
 * given. Failed saves or an unreadable response are logged, but the exit code stays 0.
 */
namespace ImprovedSetup.Example
{
  using System;
  using System.IO;
  using System.Text;
  using ImprovedSetup.Core.Common.Wrapper.DataRequest;
  using ImprovedSetup.Core.Configuration.Folders;
  using ImprovedSetup.Core.Configuration.Product;
  using ImprovedSetup.Core.CommonTypes.Logger;
  using ImprovedSetup.Core.Logger;
  using ImprovedSetup.Core.Logger.WindowsLogger;
  using ImprovedSetup.Language;
  using ImprovedSetup.RegistryAccess;
  using ImprovedSetup.SecurityProtocolSupport;
  using ImprovedSetup.Utilities.Http;
  using ImprovedSetup.Utilities.Json;
  using Microsoft.Win32;

  /// <summary>Runs the library's steps as the setup program does, and prints what each gives.</summary>
  public class Program
  {
    /// <summary>
    /// Filled in Run before the first Log call, because Log walks this array and would throw while
    /// it is still null. Each message goes to the console, a log file and the logger from
    /// LoggerFactory.
    /// </summary>
    private ILogger[] loggers;

    public static int Main(string[] args)
    {
      return new Program().Run(args);
    }

    private int Run(string[] args)
    {
      // The institution id and base URL are required and the response file is optional; without
      // them nothing is logged or written.
      if (args.Length < 2)
      {
        Console.Error.WriteLine("Usage: ImprovedSetup.Example <institution id> <base url> [version response file]");
        return 1;
      }

      LanguageData language = new LanguageData();

      Console.WriteLine("Company: " + ProductInformation.CompanyName);
      Console.WriteLine("Product: " + ProductInformation.ProductName);
      Console.WriteLine("SoftwareVersion: " + ProductInformation.SoftwareVersion);
      Console.WriteLine("BuildVersion: " + ProductInformation.BuildVersion);
      Console.WriteLine("ConfigurationFolderPath: " + ApplicationFolders.ConfigurationFolderPath);
      Console.WriteLine("ConfigurationFilePath: " + ApplicationFolders.ConfigurationFilePath);
      Console.WriteLine("LanguageFolderPath: " + ApplicationFolders.LanguageFolderPath);
      Console.WriteLine("ApplicationTempFolder: " + ApplicationFolders.ApplicationTempFolder);

      // FileLogger creates the missing folders of its path, as LoggerTests checks, so the temp
      // folder need not exist yet.
      loggers = new ILogger[] { new ConsoleLogger(), new FileLogger(Path.Combine(ApplicationFolders.ApplicationTempFolder, "Setup.log")), LoggerFactory.Create() };

      Log(language.InitializingMainState, LogLevelType.Information);
      // Both calls change process-wide ServicePointManager state, so they affect every later web
      // request of the process.
      TLSProtocolSupport.TryProtocolUpgrade();
      // Per SecurityTests, the callback is installed only when the IgnoreCertificateErrors
      // registry value is "1"; otherwise nothing changes.
      IgnoreCertificateErrorsHandler.AddServerCertificateValidationCallback();

      // The installed client owns this key; the setup only writes into it.
      Registry.LocalMachine.CreateSubKey(RegistryConstants.ElmerixRegistryRoot).Close();
      // Each save returns false when the root key is missing, as RegistryTests shows, which is why
      // the key is created just above. The || short-circuits, so a failed institution id save
      // skips the base URL save and logs a single error.
      if (!RegistryManager.RegistryManager.SaveInstitutionId(args[0]) || !RegistryManager.RegistryManager.SaveBaseUrl(args[1]))
        Log("Saving the settings in the registry failed", LogLevelType.Error);
      // A value that is absent reads as null, so a failed save prints the label with nothing after
      // it.
      Console.WriteLine("InstitutionId: " + RegistryReader.ReadFromRegistry(RegistryConstants.ElmerixRegistryRoot, RegistryConstants.InstitutionId));
      Console.WriteLine("BaseUrl: " + RegistryReader.ReadFromRegistry(RegistryConstants.ElmerixRegistryRoot, RegistryConstants.BaseUrl));

      Log(language.CheckingForUpdateMainState, LogLevelType.Information);
      JsonVersionRequest request = new JsonVersionRequest { InstitutionId = args[0], Version = ProductInformation.BuildVersion };
      // Serialize gives UTF-8 bytes without a byte order mark, so decoding them yields the JSON
      // text as sent.
      Console.WriteLine("Request: " + Encoding.UTF8.GetString(JsonSerializer.Serialize(request)));

      if (args.Length > 2)
      {
        // DeserializeResponse gives null for JSON of the wrong shape, such as an array, which
        // leads to the error branch below.
        JsonUpgradeResponse response = JsonSerializer.DeserializeResponse<JsonUpgradeResponse>(File.ReadAllBytes(args[2]));
        if (response != null)
        {
          Console.WriteLine("Version: " + response.Version);
          Console.WriteLine("MessageFormat: " + response.MessageFormat);
        }
        else
        {
          Log(language.DataRequestErrorMainState + ": " + language.DataRequestErrorInformation, LogLevelType.Error);
        }
      }

      // UpdateAvailableInformation is a format string whose {0} takes the product name; it is
      // printed whether or not a response was read.
      Console.WriteLine(string.Format(language.UpdateAvailableInformation, ProductInformation.ProductName));
      return 0;
    }

    /// <summary>
    /// Passes this as sender, so FileLogger lines end with the sender's full type name, here
    /// ImprovedSetup.Example.Program, then the level and message.
    /// </summary>
    private void Log(string message, LogLevelType type)
    {
      foreach (ILogger logger in loggers)
        logger.Log(this, message, type);
    }
  }
}
