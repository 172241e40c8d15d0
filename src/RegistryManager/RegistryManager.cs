namespace ImprovedSetup.RegistryManager
{
  using System;
  using Microsoft.Win32;

  /// <summary>
  /// Writes target HKLM only, so they need write access there. Failures are reported as false and
  /// never thrown.
  /// </summary>
  public static class RegistryManager
  {
    /// <summary>Saves the UUID in the registry at the required path.</summary>
    /// <param name="value">The UUID to be saved.</param>
    /// <returns><c>true</c> if the value was write with success; <c>false</c> otherwise.</returns>
    public static bool SaveInstitutionId(string value)
    {
      return SaveInRegistry(ImprovedSetup.RegistryAccess.RegistryConstants.InstitutionId, value);
    }

    /// <summary>Saves the URL in the registry at the required path.</summary>
    /// <param name="value">The URL to be saved.</param>
    /// <returns><c>true</c> if the value was write with success; <c>false</c> otherwise.</returns>
    public static bool SaveBaseUrl(string value)
    {
      return SaveInRegistry(ImprovedSetup.RegistryAccess.RegistryConstants.BaseUrl, value);
    }

    /// <summary>Saves the value in the registry in the required path.</summary>
    /// <param name="property">The property in the registry to be saved.</param>
    /// <param name="value">The value to be saved.</param>
    /// <returns><c>true</c> if the value was write with success; <c>false</c> otherwise.</returns>
    private static bool SaveInRegistry(String property, String value)
    {
      try
      {
        // The 64-bit view is used on a 64-bit OS whatever the process bitness. That is the view
        // RegistryReader searches first.
        RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32)
                          .OpenSubKey(@"SOFTWARE\Elmerix", true);

        // The key is opened, not created. If it does not exist, nothing is written and false is
        // returned.
        if (key != null)
        {
          key.SetValue(property, value, RegistryValueKind.String);
          key.Close();
          return true;
        }
      }
      catch (Exception) { }

      return false;
    }
  }
}
